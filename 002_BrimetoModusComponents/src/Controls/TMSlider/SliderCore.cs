/*
 * Extends Slider with six Color bindable properties for the tooltip, labels, title, track and
 * icon. None has a default or a change callback, and the class draws nothing with them, so each
 * value is just stored until something else reads it.
 */
namespace Brimeto.Modus.Components;

/// <summary>
/// A slider. Holds the properties that TMSliderStyles sets.
/// </summary>
public class SliderCore : Slider
{
    public static readonly BindableProperty ToolTipBackgroundColorProperty = BindableProperty.Create(nameof(ToolTipBackgroundColor), typeof(Color), typeof(SliderCore));
    public Color ToolTipBackgroundColor { get => (Color)GetValue(ToolTipBackgroundColorProperty); set => SetValue(ToolTipBackgroundColorProperty, value); }

    public static readonly BindableProperty LabelTextColorProperty = BindableProperty.Create(nameof(LabelTextColor), typeof(Color), typeof(SliderCore));
    public Color LabelTextColor { get => (Color)GetValue(LabelTextColorProperty); set => SetValue(LabelTextColorProperty, value); }

    public static readonly BindableProperty TitleTextColorProperty = BindableProperty.Create(nameof(TitleTextColor), typeof(Color), typeof(SliderCore));
    public Color TitleTextColor { get => (Color)GetValue(TitleTextColorProperty); set => SetValue(TitleTextColorProperty, value); }

    /// <summary>
    /// These track colors are separate from Slider's own MinimumTrackColor and MaximumTrackColor,
    /// and setting one does not change the other.
    /// </summary>
    public static readonly BindableProperty TrackBackgroundColorProperty = BindableProperty.Create(nameof(TrackBackgroundColor), typeof(Color), typeof(SliderCore));
    public Color TrackBackgroundColor { get => (Color)GetValue(TrackBackgroundColorProperty); set => SetValue(TrackBackgroundColorProperty, value); }

    /// <summary>
    /// TrackHighlightColor is stored on its own; nothing here links it to the slider's value or to
    /// MinimumTrackColor.
    /// </summary>
    public static readonly BindableProperty TrackHighlightColorProperty = BindableProperty.Create(nameof(TrackHighlightColor), typeof(Color), typeof(SliderCore));
    public Color TrackHighlightColor { get => (Color)GetValue(TrackHighlightColorProperty); set => SetValue(TrackHighlightColorProperty, value); }

    /// <summary>
    /// IconImageTintColor has no matching image property on this class; it only stores the tint.
    /// </summary>
    public static readonly BindableProperty IconImageTintColorProperty = BindableProperty.Create(nameof(IconImageTintColor), typeof(Color), typeof(SliderCore));
    public Color IconImageTintColor { get => (Color)GetValue(IconImageTintColorProperty); set => SetValue(IconImageTintColorProperty, value); }
}
