/*
 * Declares the two colors that TMModal binds to. TMModal binds the page's own BackgroundColor to
 * ModalBackgroundColor, and the title and message labels' TextColor to TextAndImageColor, so a
 * style that sets these recolors the modal.
 */
namespace Brimeto.Modus.Components.Modal;

/// <summary>
/// The page that TMModal shows modally. Holds the properties that TMModalStyles sets.
/// </summary>
public class TMModalContents : ContentPage
{
    /// <summary>
    /// Without a default this is null until set, and the bound labels' TextColor is then null too.
    /// </summary>
    public static readonly BindableProperty TextAndImageColorProperty = BindableProperty.Create(nameof(TextAndImageColor), typeof(Color), typeof(TMModalContents));
    public Color TextAndImageColor { get => (Color)GetValue(TextAndImageColorProperty); set => SetValue(TextAndImageColorProperty, value); }

    public static readonly BindableProperty ModalBackgroundColorProperty = BindableProperty.Create(nameof(ModalBackgroundColor), typeof(Color), typeof(TMModalContents));
    public Color ModalBackgroundColor { get => (Color)GetValue(ModalBackgroundColorProperty); set => SetValue(ModalBackgroundColorProperty, value); }
}
