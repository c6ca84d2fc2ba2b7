/*
 * Declares two Color bindable properties, with no defaults and no change callbacks, that a style
 * can set.
 */
namespace Brimeto.Modus.Components;

/// <summary>
/// A drop-down. Holds the properties that DropDownStyles sets.
/// </summary>
public class TMDropDown : ContentView
{
    /// <summary>
    /// DropDownContents declares its own BorderColor, so setting this one does not color the opened
    /// list.
    /// </summary>
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(TMDropDown));
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

    public static readonly BindableProperty TextAndIconColorProperty = BindableProperty.Create(nameof(TextAndIconColor), typeof(Color), typeof(TMDropDown));
    public Color TextAndIconColor { get => (Color)GetValue(TextAndIconColorProperty); set => SetValue(TextAndIconColorProperty, value); }
}
