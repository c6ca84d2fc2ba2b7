namespace Brimeto.Modus.Components;

/// <summary>
/// A button; Button enters the Normal and Pressed states. Holds the properties that TMButtonStyles sets.
/// </summary>
public class TMButton : Button
{
    public static readonly BindableProperty IconTintColorProperty = BindableProperty.Create(nameof(IconTintColor), typeof(Color), typeof(TMButton));
    public Color IconTintColor { get => (Color)GetValue(IconTintColorProperty); set => SetValue(IconTintColorProperty, value); }
}
