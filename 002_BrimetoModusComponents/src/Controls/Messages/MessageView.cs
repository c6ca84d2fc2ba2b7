/*
 * Declares two Color bindable properties with no default value and no change callback; the class
 * itself does nothing with either value.
 */
namespace Brimeto.Modus.Components.Controls.Messages;

/// <summary>
/// An inline message. Holds the properties that MessageViewStyles sets.
/// </summary>
public class MessageView : ContentView
{
    /// <summary>
    /// With no default given, the value is null until a style or caller sets it, and the getter
    /// then returns null.
    /// </summary>
    public static readonly BindableProperty TextAndIconColorProperty = BindableProperty.Create(nameof(TextAndIconColor), typeof(Color), typeof(MessageView));
    public Color TextAndIconColor { get => (Color)GetValue(TextAndIconColorProperty); set => SetValue(TextAndIconColorProperty, value); }

    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(MessageView));
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
}
