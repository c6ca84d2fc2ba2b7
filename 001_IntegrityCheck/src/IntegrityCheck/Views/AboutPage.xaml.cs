/*
 * Page that shows an AboutModel through data binding and opens the license page through Shell
 * navigation.
 */
using IntegrityCheck.Models;

namespace IntegrityCheck.Views;

public partial class AboutPage : ContentPage
{
    readonly AboutModel model;

    public AboutPage()
    {
        BindingContext = model = new AboutModel();
        InitializeComponent();
    }
    
async void OnLicensesClicked(object sender, EventArgs e)
    {
        // Navigation uses LicensePage's type name as the route string, so a Shell route must exist
        // under that name.
        await Shell.Current.GoToAsync(nameof(LicensePage));
    }
}
