using System.ComponentModel;
using System.Globalization;
using Brimeto.Modus.Components.Controls.DataGridControl;

namespace Brimeto.Modus.Components.Converters;

/// <summary>
/// Turns a XAML string such as "-3" into a DataGridSortInfo through its int conversion; a string
/// that is no number is refused.
/// </summary>
public class DataGridSortInfoTypeConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType)
        => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

    public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value)
    {
        if (value is string text && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int index))
        {
            return (DataGridSortInfo)index;
        }
        return base.ConvertFrom(context, culture, value);
    }
}
