/*
 * Declares three Color bindable properties for row and header coloring, with no defaults and no
 * change callbacks. Setting them changes only the stored values, because the class itself draws
 * nothing with them.
 */
namespace Brimeto.Modus.Components;

/// <summary>
/// A data grid. Holds the properties that DataGridStyle sets.
/// </summary>
public class DataGrid : ContentView
{
    /// <summary>
    /// ActiveRowColor and DefaultRowColor are separate values; nothing here switches a row between
    /// them.
    /// </summary>
    public static readonly BindableProperty ActiveRowColorProperty = BindableProperty.Create(nameof(ActiveRowColor), typeof(Color), typeof(DataGrid));
    public Color ActiveRowColor { get => (Color)GetValue(ActiveRowColorProperty); set => SetValue(ActiveRowColorProperty, value); }

    public static readonly BindableProperty DefaultRowColorProperty = BindableProperty.Create(nameof(DefaultRowColor), typeof(Color), typeof(DataGrid));
    public Color DefaultRowColor { get => (Color)GetValue(DefaultRowColorProperty); set => SetValue(DefaultRowColorProperty, value); }

    public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(DataGrid));
    public Color HeaderBackgroundColor { get => (Color)GetValue(HeaderBackgroundColorProperty); set => SetValue(HeaderBackgroundColorProperty, value); }
}
