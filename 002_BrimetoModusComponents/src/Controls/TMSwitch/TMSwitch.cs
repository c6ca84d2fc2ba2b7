namespace Brimeto.Modus.Components;

/// <summary>
/// A switch; Switch enters the On and Off states. Holds the properties that TMSwitchStyles sets.
/// </summary>
public class TMSwitch : Switch
{
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TMSwitch));
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
}
