namespace Brimeto.Modus.Components;

/// <summary>
/// A check box drawn with an image. Holds the property that TMCheckBoxStyles sets, and enters the
/// Default, Checked or Indeterminate state that picks that image.
/// </summary>
public class TMCheckBox : CheckBox
{
    public static readonly BindableProperty CheckBoxImageProperty = BindableProperty.Create(nameof(CheckBoxImage), typeof(ImageSource), typeof(TMCheckBox));
    public ImageSource CheckBoxImage { get => (ImageSource)GetValue(CheckBoxImageProperty); set => SetValue(CheckBoxImageProperty, value); }

    private bool isIndeterminate;

    /// <summary>
    /// Neither checked nor unchecked; wins over IsChecked while set.
    /// </summary>
    public bool IsIndeterminate
    {
        get => isIndeterminate;
        set { isIndeterminate = value; ChangeVisualState(); }
    }

    protected override void ChangeVisualState()
    {
        VisualStateManager.GoToState(this, IsIndeterminate ? "Indeterminate" : IsChecked ? "Checked" : "Default");
    }
}
