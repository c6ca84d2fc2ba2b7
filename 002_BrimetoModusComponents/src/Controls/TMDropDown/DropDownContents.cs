namespace Brimeto.Modus.Components;

/// <summary>
/// The list a TMDropDown opens. Holds the properties that DropDownStyles sets.
/// </summary>
public class DropDownContents : ContentView
{
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(DropDownContents));
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
}
