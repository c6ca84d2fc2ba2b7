/*
 * Code-behind that fills a resource dictionary from its paired XAML markup.
 */
using Brimeto.Modus.Components;
namespace Brimeto.Modus.Components.Styles;

public partial class DarkThemeStyling : ResourceDictionary
{
    public DarkThemeStyling()
    {
        InitializeComponent();
    }
}
