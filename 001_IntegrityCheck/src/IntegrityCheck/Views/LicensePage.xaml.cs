/*
 * Reads the license text from an embedded resource into a LicenseModel and binds the page to it;
 * accepting navigates back to the previous page.
 */
using IntegrityCheck.Models;
using System.Reflection;

namespace IntegrityCheck.Views;

public partial class LicensePage : ContentPage
{
	private readonly LicenseModel _viewModel;
	private const string LicenseResourceName = "IntegrityCheck.Resources.licenses.txt";

	public LicensePage()
	{
		InitializeComponent();
		_viewModel = new LicenseModel();
		// The text is loaded before BindingContext is assigned, so the first binding pass already
		// sees it.
		LoadLicenseText();
		BindingContext = _viewModel;
	}

    private void LoadLicenseText()
    {
        var assembly = Assembly.GetExecutingAssembly();

        using var stream = assembly.GetManifestResourceStream(LicenseResourceName);
        // A missing resource makes the constructor throw, so the page cannot be created.
        if (stream == null)
        {
            throw new FileNotFoundException("Embedded resource 'IntegrityCheck.Resources.licenses.txt' not found.");
        }

        using var reader = new StreamReader(stream);
        _viewModel.LicenseText = reader.ReadToEnd();
    }

    private async void OnAcceptClicked(object sender, EventArgs e)
	{
		// Shell treats ".." as a route back one level.
		await Shell.Current.GoToAsync("..");
	}
}
