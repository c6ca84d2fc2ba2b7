namespace Brimeto.Modus.Components;

/// <summary>
/// A radio button. Holds the properties that RadioButtonStyles sets.
/// </summary>
public class TMRadioButton : RadioButton
{
    public static readonly BindableProperty IconTintColorProperty = BindableProperty.Create(nameof(IconTintColor), typeof(Color), typeof(TMRadioButton));
    public Color IconTintColor { get => (Color)GetValue(IconTintColorProperty); set => SetValue(IconTintColorProperty, value); }
}
