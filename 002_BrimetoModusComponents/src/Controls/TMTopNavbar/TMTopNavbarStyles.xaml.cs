/*
 * Compiled XAML resource dictionary whose constructor loads its markup-defined resources.
 */
namespace Brimeto.Modus.Components.Controls.TMTopNavbar;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TMTopNavbarStyles : ResourceDictionary
{
    public TMTopNavbarStyles()
    {
        // Without this call, the XAML-defined resources are never added.
        InitializeComponent();
    }
}
