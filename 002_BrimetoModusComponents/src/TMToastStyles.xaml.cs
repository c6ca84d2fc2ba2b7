/*
 * Code-behind for a MAUI resource dictionary whose resources are declared in paired XAML.
 */
using Microsoft.Maui.Controls;

namespace Brimeto.Modus.Components
{
        public partial class TMToastStyles : global::Microsoft.Maui.Controls.ResourceDictionary
        {
            public TMToastStyles()
            {
                // Without this call the dictionary stays empty.
                this.InitializeComponent();
            }
        }
}
