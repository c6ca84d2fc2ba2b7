/*
 * A resource dictionary whose constructor loads its markup-declared resources through
 * InitializeComponent.
 */
namespace Brimeto.Modus.Components.Controls.TMDataGrid;

public partial class DataGridStyle : ResourceDictionary
{
    public DataGridStyle()
    {
        InitializeComponent();
    }
}
