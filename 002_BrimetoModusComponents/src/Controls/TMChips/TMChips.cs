namespace Brimeto.Modus.Components;

/// <summary>
/// A chip; Button enters the Normal and Pressed states. Holds the properties that TMChipStyles sets.
/// </summary>
public class TMChips : Button
{
    public static readonly BindableProperty IconTintColorProperty = BindableProperty.Create(nameof(IconTintColor), typeof(Color), typeof(TMChips));
    public Color IconTintColor { get => (Color)GetValue(IconTintColorProperty); set => SetValue(IconTintColorProperty, value); }
}
