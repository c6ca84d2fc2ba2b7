namespace Brimeto.Modus.Components;

/// <summary>
/// An accordion section. Holds the properties that TMAccordionStyle sets.
/// </summary>
public class TMAccordion : ContentView
{
    public static readonly BindableProperty IconTintColorProperty = BindableProperty.Create(nameof(IconTintColor), typeof(Color), typeof(TMAccordion));
    public Color IconTintColor { get => (Color)GetValue(IconTintColorProperty); set => SetValue(IconTintColorProperty, value); }
}
