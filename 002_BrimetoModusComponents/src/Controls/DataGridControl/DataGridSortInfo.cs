using System;
using Brimeto.Modus.Components.Converters;

namespace Brimeto.Modus.Components.Controls.DataGridControl;

/// <summary>
/// The object indicates about the column that currently has sorted applied.
/// </summary>
[System.ComponentModel.TypeConverter(typeof(DataGridSortInfoTypeConverter))]
public sealed class DataGridSortInfo
{
    #region Properties

    /// <summary>
    /// Indicates about sort order such as Ascending or Decending.
    /// </summary>
    public SortingOrder Order { get; set; }

    /// <summary>
    /// Indicates about each column.
    /// </summary>
    public int Index { get; set; }

    #endregion

    #region Implicit Conversion Methods

    /// <summary>
    /// The sign carries the direction and the magnitude the column: -3 gives Index 3 Descending, 3
    /// gives Index 3 Ascending. Zero is always Ascending, and int.MinValue makes Math.Abs throw
    /// OverflowException.
    /// </summary>
    public static implicit operator DataGridSortInfo(int index)
    {
        return new DataGridSortInfo() { Index = Math.Abs(index), Order = index < 0 ? SortingOrder.Descending : SortingOrder.Ascending };
    }

    #endregion

    #region Overriden Methods

    /// <summary>
    /// Equal only when Index and Order both match; null or another type gives false.
    /// </summary>
    public override bool Equals(object? obj)
    {
        var dataGridSortInfo = obj as DataGridSortInfo;

        if (dataGridSortInfo != null)
        {
            return (dataGridSortInfo.Index == this.Index && dataGridSortInfo.Order == this.Order);
        }
        return false;
    }

    /// <summary>
    /// Hashes the same fields Equals compares, so equal instances hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        return HashCode.Combine(Index, Order);
    }

    #endregion

    #region Constructor

    public DataGridSortInfo()
    {

    }

    public DataGridSortInfo(int index, SortingOrder order)
    {
        Index = index;
        Order = order;
    }

    #endregion
}
