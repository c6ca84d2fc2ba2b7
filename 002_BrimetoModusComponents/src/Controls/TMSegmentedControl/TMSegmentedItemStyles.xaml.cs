/*
 * Code-behind for a XAML resource dictionary whose constructor loads the resources declared in its
 * markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;

namespace Brimeto.Modus.Components.Controls.TMSegmentedControl
{
    public partial class TMSegmentedItemStyles : ResourceDictionary
    {
        public TMSegmentedItemStyles()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
