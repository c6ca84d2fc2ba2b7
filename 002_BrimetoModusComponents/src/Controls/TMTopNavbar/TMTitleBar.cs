/*
 * Declares four Color bindable properties, for the bar, its icons and its search bar, with no
 * defaults and no change callbacks; a style sets them and the class itself reads none of them.
 */
namespace Brimeto.Modus.Components;

/// <summary>
/// The top navigation bar. Holds the properties that TMTopNavbarStyles sets.
/// </summary>
public class TMTitleBar : ContentView
{
    /// <summary>
    /// TitleBarBackgroundColor is separate from ContentView's BackgroundColor, so setting it does
    /// not repaint the view by itself.
    /// </summary>
    public static readonly BindableProperty TitleBarBackgroundColorProperty = BindableProperty.Create(nameof(TitleBarBackgroundColor), typeof(Color), typeof(TMTitleBar));
    public Color TitleBarBackgroundColor { get => (Color)GetValue(TitleBarBackgroundColorProperty); set => SetValue(TitleBarBackgroundColorProperty, value); }

    public static readonly BindableProperty IconTintColorProperty = BindableProperty.Create(nameof(IconTintColor), typeof(Color), typeof(TMTitleBar));
    public Color IconTintColor { get => (Color)GetValue(IconTintColorProperty); set => SetValue(IconTintColorProperty, value); }

    public static readonly BindableProperty SearchBarColorProperty = BindableProperty.Create(nameof(SearchBarColor), typeof(Color), typeof(TMTitleBar));
    public Color SearchBarColor { get => (Color)GetValue(SearchBarColorProperty); set => SetValue(SearchBarColorProperty, value); }

    /// <summary>
    /// SearchBarIconColor and SearchBarColor are independent, so a style must set both to restyle
    /// the search field.
    /// </summary>
    public static readonly BindableProperty SearchBarIconColorProperty = BindableProperty.Create(nameof(SearchBarIconColor), typeof(Color), typeof(TMTitleBar));
    public Color SearchBarIconColor { get => (Color)GetValue(SearchBarIconColorProperty); set => SetValue(SearchBarIconColorProperty, value); }
}
