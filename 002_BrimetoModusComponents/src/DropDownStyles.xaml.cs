/*
 * Code-behind for a resource dictionary whose entries are declared in XAML and compiled at build
 * time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Brimeto.Modus.Components
{
    [XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class DropDownStyles : ResourceDictionary
    {
        public DropDownStyles()
        {
            // Loads the XAML-declared entries into this dictionary; without this call it stays
            // empty.
            InitializeComponent();
        }
    }
}
