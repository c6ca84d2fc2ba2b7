/*
 * Code-behind for a XAML-defined MAUI ResourceDictionary.
 */
using Microsoft.Maui.Controls;

namespace Brimeto.Modus.Components.Styles {
    public partial class LightThemeColors : ResourceDictionary {
        public LightThemeColors() {
            // Loads the entries declared in the paired XAML into this dictionary.
            InitializeComponent();
        }
    }
}
