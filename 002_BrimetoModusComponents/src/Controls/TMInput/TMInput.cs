/*
 * Declares four bindable properties: an image source for a helper icon and three colors. None has
 * a default or a change callback, so each reads null until it is set, and the class itself uses
 * none of them.
 */
namespace Brimeto.Modus.Components;

/// <summary>
/// A text input. Holds the properties that TMInputStyles sets.
/// </summary>
public class TMInput : ContentView
{
    public static readonly BindableProperty HelperIconImageProperty = BindableProperty.Create(nameof(HelperIconImage), typeof(ImageSource), typeof(TMInput));
    public ImageSource HelperIconImage { get => (ImageSource)GetValue(HelperIconImageProperty); set => SetValue(HelperIconImageProperty, value); }

    public static readonly BindableProperty HeaderTextColorProperty = BindableProperty.Create(nameof(HeaderTextColor), typeof(Color), typeof(TMInput));
    public Color HeaderTextColor { get => (Color)GetValue(HeaderTextColorProperty); set => SetValue(HeaderTextColorProperty, value); }

    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(TMInput));
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

    /// <summary>
    /// HelperLayoutBackground is typed as Color, not Brush, so a style must give it a plain color.
    /// </summary>
    public static readonly BindableProperty HelperLayoutBackgroundProperty = BindableProperty.Create(nameof(HelperLayoutBackground), typeof(Color), typeof(TMInput));
    public Color HelperLayoutBackground { get => (Color)GetValue(HelperLayoutBackgroundProperty); set => SetValue(HelperLayoutBackgroundProperty, value); }
}
