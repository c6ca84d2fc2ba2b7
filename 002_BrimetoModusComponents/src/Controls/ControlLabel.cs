namespace Brimeto.Modus.Components;

/// <summary>
/// A control label with a header. Holds the properties that ControlLabelStyles sets.
/// </summary>
public class ControlLabel : Label
{
    public static readonly BindableProperty HeaderTextColorProperty = BindableProperty.Create(nameof(HeaderTextColor), typeof(Color), typeof(ControlLabel));
    public Color HeaderTextColor { get => (Color)GetValue(HeaderTextColorProperty); set => SetValue(HeaderTextColorProperty, value); }
}
