/*
 * Code-behind for a XAML resource dictionary that loads its markup-defined resources when
 * constructed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Brimeto.Modus.Components.Styles
{
    public partial class LightThemeStyling : ResourceDictionary
    {
        public LightThemeStyling()
        {
            // Without this call the paired XAML markup is never loaded.
            InitializeComponent();
        }
    }
}
