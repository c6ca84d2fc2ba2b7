/*
 * Partial MAUI resource dictionary whose constructor loads the resources declared in its paired
 * XAML.
 */
#pragma warning disable 1591

namespace Brimeto.Modus.Components
{
    public partial class TMCheckBoxStyles : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        
        public TMCheckBoxStyles() {
            // Without this call the dictionary stays empty, so any lookup of these styles would
            // fail.
            this.InitializeComponent();
        }
    }
}

#pragma warning restore 1591
