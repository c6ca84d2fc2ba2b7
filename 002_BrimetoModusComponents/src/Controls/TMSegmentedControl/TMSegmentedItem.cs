/*
 * Declares three Color bindable properties and a plain IsSelected flag. Setting the flag calls
 * ChangeVisualState, which puts the item in the Selected visual state or leaves the choice to the
 * base class, so state-based style setters can switch these colors.
 */
namespace Brimeto.Modus.Components;

/// <summary>
/// One segment of a segmented control. Holds the properties that TMSegmentedItemStyles sets, and
/// enters the Selected state while selected, else the Normal one.
/// </summary>
public class TMSegmentedItem : ContentView
{
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TMSegmentedItem));
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }

    public static readonly BindableProperty IconTintColorProperty = BindableProperty.Create(nameof(IconTintColor), typeof(Color), typeof(TMSegmentedItem));
    public Color IconTintColor { get => (Color)GetValue(IconTintColorProperty); set => SetValue(IconTintColorProperty, value); }

    /// <summary>
    /// CurrentBackgroundColor is separate from BackgroundColor, so setting it alone does not
    /// repaint the view.
    /// </summary>
    public static readonly BindableProperty CurrentBackgroundColorProperty = BindableProperty.Create(nameof(CurrentBackgroundColor), typeof(Color), typeof(TMSegmentedItem));
    public Color CurrentBackgroundColor { get => (Color)GetValue(CurrentBackgroundColorProperty); set => SetValue(CurrentBackgroundColorProperty, value); }

    /// <summary>
    /// IsSelected is kept in a plain field rather than a BindableProperty, so it cannot be bound or
    /// set by a style setter.
    /// </summary>
    private bool isSelected;

    public bool IsSelected
    {
        get => isSelected;
        // The state is recomputed on every set, even when the value is unchanged.
        set { isSelected = value; ChangeVisualState(); }
    }

    /// <summary>
    /// Selected wins over every other state, including a disabled item.
    /// </summary>
    protected override void ChangeVisualState()
    {
        if (IsSelected)
        {
            VisualStateManager.GoToState(this, "Selected");
        }
        else
        {
            // When the item is not selected, the base class picks the common state, Normal for an
            // enabled item.
            base.ChangeVisualState();
        }
    }
}
