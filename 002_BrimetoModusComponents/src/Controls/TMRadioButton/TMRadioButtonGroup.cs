namespace Brimeto.Modus.Components;

/// <summary>
/// A group of TMRadioButtons. Holds the properties that RadioButtonStyles sets.
/// </summary>
public class TMRadioButtonGroup : VerticalStackLayout
{
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TMRadioButtonGroup));
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
}
