/*
 * Adds five bindable properties to ContentView: four colors and an icon image source. None has a
 * default value or a change callback, and the class reads none of them itself, so a value set by a
 * style takes effect only where something else uses it.
 */
namespace Brimeto.Modus.Components;

/// <summary>
/// An alert. Holds the properties that TMAlertStyles sets.
/// </summary>
public class TMAlert : ContentView
{
    /// <summary>
    /// Each property reads null until it is set, because BindableProperty.Create is given no
    /// default.
    /// </summary>
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TMAlert));
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }

    public static readonly BindableProperty IconTintColorProperty = BindableProperty.Create(nameof(IconTintColor), typeof(Color), typeof(TMAlert));
    public Color IconTintColor { get => (Color)GetValue(IconTintColorProperty); set => SetValue(IconTintColorProperty, value); }

    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(TMAlert));
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

    public static readonly BindableProperty ButtonColorProperty = BindableProperty.Create(nameof(ButtonColor), typeof(Color), typeof(TMAlert));
    public Color ButtonColor { get => (Color)GetValue(ButtonColorProperty); set => SetValue(ButtonColorProperty, value); }

    /// <summary>
    /// ImageSource is the only non-color property here, so a style can swap the alert's icon as
    /// well as its colors.
    /// </summary>
    public static readonly BindableProperty IconSourceProperty = BindableProperty.Create(nameof(IconSource), typeof(ImageSource), typeof(TMAlert));
    public ImageSource IconSource { get => (ImageSource)GetValue(IconSourceProperty); set => SetValue(IconSourceProperty, value); }
}
