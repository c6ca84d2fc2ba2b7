/*
 * Converts a layout option's alignment to text alignment: Start and End map directly, while any
 * other alignment, Fill included, falls back to Center.
 */
#nullable enable


namespace Brimeto.Modus.Components.Controls.DataGridControl;
internal static class LayoutOptionsExtensions
{
    internal static TextAlignment ToTextAlignment(this LayoutOptions layoutAlignment)
    {
        return layoutAlignment.Alignment switch
        {
            LayoutAlignment.Start => TextAlignment.Start,
            LayoutAlignment.End => TextAlignment.End,
            _ => TextAlignment.Center,
        };
    }
}
