namespace Brimeto.Modus.Components.Controls.DataGridControl;

/// <summary>
/// The direction a DataGrid column is sorted in.
/// </summary>
public enum SortingOrder
{
    Ascending,
    Descending
}
