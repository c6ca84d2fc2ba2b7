using Brimeto.Modus.Components.Controls.TMModal;
using Brimeto.Modus.Components.Modal;

namespace Brimeto.Modus.Components;

/// <summary>
/// A modal dialog: a TMModalContents page, styled by TMModalStyles' "TMModalStyle", pushed modally
/// on the current window's page. Each primary action's button closes the modal and runs the action.
/// </summary>
public class TMModal
{
    private readonly TMModalContents contents = new();
    private readonly Label messageLabel = new();
    private readonly HorizontalStackLayout actions = new() { Spacing = 8, HorizontalOptions = LayoutOptions.End };

    /// <param name="title">The heading.</param>
    /// <param name="titleIcon">An image beside the heading, or null for none.</param>
    /// <param name="content">A view shown under the message, or null for none.</param>
    /// <param name="showCloseButton">Adds a button that closes the modal without running an action.</param>
    public TMModal(string title, ImageSource? titleIcon, View? content, bool showCloseButton)
    {
        contents.Style = (Style)new TMModalStyles()["TMModalStyle"];
        contents.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(TMModalContents.ModalBackgroundColor), source: contents));
        var titleLabel = new Label { Text = title, FontAttributes = FontAttributes.Bold };
        var header = new HorizontalStackLayout { Spacing = 8 };
        if (titleIcon != null)
        {
            header.Add(new Image { Source = titleIcon });
        }
        header.Add(titleLabel);
        if (showCloseButton)
        {
            var closeButton = new Button { Text = "X" };
            closeButton.Clicked += async (sender, e) => await Close();
            header.Add(closeButton);
        }
        foreach (var label in new[] { titleLabel, messageLabel })
        {
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TMModalContents.TextAndImageColor), source: contents));
        }
        var body = new VerticalStackLayout { Padding = 20, Spacing = 12 };
        body.Add(header);
        body.Add(messageLabel);
        if (content != null)
        {
            body.Add(content);
        }
        body.Add(actions);
        contents.Content = body;
    }

    public string? Message
    {
        get => messageLabel.Text;
        set => messageLabel.Text = value;
    }

    public void AddPrimaryAction(string text, Action action)
    {
        var button = new Button { Text = text };
        button.Clicked += async (sender, e) =>
        {
            await Close();
            action();
        };
        actions.Add(button);
    }

    public void Show(bool animated)
    {
        _ = Application.Current!.Windows[0].Page!.Navigation.PushModalAsync(contents, animated);
    }

    private Task Close() => contents.Navigation.PopModalAsync(false);
}
