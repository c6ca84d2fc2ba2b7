/*
 * Backs a XAML resource dictionary whose constructor loads the entries declared in markup.
 */
using Microsoft.Maui.Controls;

namespace Brimeto.Modus.Components.Controls.TMAccordion;

public partial class TMAccordionStyle : ResourceDictionary
{
    public TMAccordionStyle()
    {
        InitializeComponent();
    }
}
