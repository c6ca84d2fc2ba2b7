/*
 * Event data carrying a boolean value that only this assembly can change after construction.
 */
namespace Brimeto.Modus.Components;

public class TMSwitchEventArgs : EventArgs
{
    public TMSwitchEventArgs(bool value)
    {
        Value = value;
    }

    public bool Value { get; internal set; }
}
