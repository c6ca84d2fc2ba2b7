/*
 * Code-behind for a MAUI resource dictionary whose constructor loads its XAML-declared resources.
 */
using Microsoft.Maui.Controls;

namespace Brimeto.Modus.Components.Controls.TMAlert
{
    public partial class TMAlertStyles : ResourceDictionary
    {
        public TMAlertStyles()
        {
            InitializeComponent();
        }
    }
}
