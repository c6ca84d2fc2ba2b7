/*
 * Lets the user pick a .p7b or .cert file, finds its partner file with the other extension in the
 * same folder, and hands that partner path to the page model for verification before opening the
 * results page. The model made in the constructor is the binding context, and the picker handler
 * stores the picked full path in its FilePath, which the verify handler reads later. A missing
 * partner file or a wrong extension shows a modal instead of going on.
 */
using IntegrityCheck.Models;
using Microsoft.Maui.Storage;
using Brimeto.Modus.Components;

namespace IntegrityCheck.Views;

public partial class MainPage : ContentPage
{
    private readonly MainPageModel MainPageModel;

    /// <summary>
    /// The picker filter is registered for WinUI only, so the extension check after picking is the
    /// one that applies on every platform.
    /// </summary>
    private FilePickerFileType CertificateFileTypes = new FilePickerFileType(
        new Dictionary<DevicePlatform, IEnumerable<string>>
        {
            { DevicePlatform.WinUI, new[] { ".p7b", ".cert" } }
        });

    public MainPage()
    {
        InitializeComponent();
        MainPageModel = new MainPageModel();
        BindingContext = MainPageModel;
    }

    private async void OnVerifyClicked(object sender, EventArgs e)
    {
        var filepath = GetCertificateFilePath(MainPageModel.FilePath);

        // Both the picked path and its partner must exist, so picking C:\a\x.p7b needs C:\a\x.cert
        // beside it.
        if (string.IsNullOrEmpty(filepath) || string.IsNullOrEmpty(MainPageModel.FilePath))
        {
            TMModal modal = new TMModal(IntegrityCheck.Resources.Strings.AppResources.TheCertificateIsNotAvailable, null, null, false)
            {
                Message = IntegrityCheck.Resources.Strings.AppResources.HeadingText
            };
            modal.AddPrimaryAction("OK", () => { });
            modal.Show(false);
            return;
        }

        (bool result, int? returnvalue) = MainPageModel.VerifyFile(filepath);

        // A null return value turns into an empty error query parameter on the results page.
        string statusMessage = returnvalue.HasValue ? returnvalue.Value.ToString() : string.Empty;

        await Shell.Current.GoToAsync($"{nameof(ResultsPage)}?pass={result}&error={statusMessage}");
    }

    /// <summary>
    /// Swaps the extension to get the partner path, .p7b to .cert and .cert to .p7b, matched
    /// case-insensitively. Returns null for empty input, a partner that does not exist, or any
    /// other extension.
    /// </summary>
    public string GetCertificateFilePath(string fullFilePath)
    {
        if (string.IsNullOrEmpty(fullFilePath))
        {
            return null;
        }

        string folderPath = Path.GetDirectoryName(fullFilePath);

        string fileName = Path.GetFileName(fullFilePath);

        // Extract the file name without extension
        string nameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);

        if (fileName.EndsWith(".p7b", StringComparison.OrdinalIgnoreCase))
        {
            string partnerFileName = Path.Combine(folderPath, nameWithoutExtension + ".cert");

            return File.Exists(partnerFileName) ? partnerFileName : null;
        }

        if (fileName.EndsWith(".cert", StringComparison.OrdinalIgnoreCase))
        {
            string partnerFileName = Path.Combine(folderPath, nameWithoutExtension + ".p7b");

            return File.Exists(partnerFileName) ? partnerFileName : null;
        }

        return null;
    }

    public async Task<FileResult> PickAndShow(PickOptions options)
    {
        return await FilePicker.Default.PickAsync(options);
    }

    /// <summary>
    /// Event-handler overload that builds the options and calls the PickAndShow(PickOptions)
    /// overload above.
    /// </summary>
    private async void PickAndShow(object sender, EventArgs e)
    {
        var options = new PickOptions();
        options.FileTypes = CertificateFileTypes;

        FileResult result = await PickAndShow(options);

        if (result == null)
            return;

        // A file with another extension leaves FilePath unchanged.
        if (!(result.FileName.EndsWith(".cert", StringComparison.OrdinalIgnoreCase) || result.FileName.EndsWith(".p7b", StringComparison.OrdinalIgnoreCase)))
        {
            TMModal modal = new TMModal(IntegrityCheck.Resources.Strings.AppResources.TheCertificateIsNotValid, null, null, false)
            {
                Message = IntegrityCheck.Resources.Strings.AppResources.NoteText
            };
            modal.AddPrimaryAction("OK", () => { });
            modal.Show(false);

            return;
        }

        // The verify handler later reads this stored full path.
        MainPageModel.FilePath = result.FullPath;
    }

    private void OnHelpClicked(object sender, EventArgs e)
    {
        TMModal modal = new TMModal(IntegrityCheck.Resources.Strings.AppResources.HelpCertificate, null, null, false)
        {
            Message = IntegrityCheck.Resources.Strings.AppResources.PromptText
        };
        modal.AddPrimaryAction("OK", () => { });
        modal.Show(false);
    }
}
