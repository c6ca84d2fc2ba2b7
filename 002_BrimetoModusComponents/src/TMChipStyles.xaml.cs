/*
 * Backs a XAML resource dictionary, and constructing it loads the resources declared in its
 * markup.
 */
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;

namespace Brimeto.Modus.Components
{
    public partial class TMChipStyles : ResourceDictionary
    {
        public TMChipStyles()
        {
            InitializeComponent();
        }
    }
}
