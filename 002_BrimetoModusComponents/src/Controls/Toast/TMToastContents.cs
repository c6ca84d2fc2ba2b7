/*
 * Defines the body view of a toast as a ContentView that carries four color values: the
 * background, the text and the tints of a left and a right icon. Each value is a BindableProperty
 * with a CLR wrapper that reads and writes through GetValue and SetValue, so styles and bindings
 * can set these colors.
 */
namespace Brimeto.Modus.Components.Controls.Toast;

/// <summary>
/// The body of a toast. Holds the properties that TMToastStyles sets.
/// </summary>
public class TMToastContents : ContentView
{
    /// <summary>
    /// The property is registered with no default value, so ToastBackgroundColor reads null until a
    /// style or binding sets it; the other three colors behave the same way.
    /// </summary>
    public static readonly BindableProperty ToastBackgroundColorProperty = BindableProperty.Create(nameof(ToastBackgroundColor), typeof(Color), typeof(TMToastContents));
    public Color ToastBackgroundColor { get => (Color)GetValue(ToastBackgroundColorProperty); set => SetValue(ToastBackgroundColorProperty, value); }

    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TMToastContents));
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }

    /// <summary>
    /// The two icon tints are separate properties, so the left and right icons can be tinted
    /// differently.
    /// </summary>
    public static readonly BindableProperty LeftIconTintColorProperty = BindableProperty.Create(nameof(LeftIconTintColor), typeof(Color), typeof(TMToastContents));
    public Color LeftIconTintColor { get => (Color)GetValue(LeftIconTintColorProperty); set => SetValue(LeftIconTintColorProperty, value); }

    public static readonly BindableProperty RightIconTintColorProperty = BindableProperty.Create(nameof(RightIconTintColor), typeof(Color), typeof(TMToastContents));
    public Color RightIconTintColor { get => (Color)GetValue(RightIconTintColorProperty); set => SetValue(RightIconTintColorProperty, value); }
}
