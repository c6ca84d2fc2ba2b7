using Brimeto.Modus.Components;

namespace Brimeto.Modus.Components.Controls.TMRadioButton;

/// <summary>
/// This is a container for all TMRadioButton styles. The file should be maintained with an alphabetical list of styles.
/// </summary>
public partial class RadioButtonStyles : ResourceDictionary
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RadioButtonStyles"/> class.
    /// </summary>
    public RadioButtonStyles()
	{
        // Loads the styles declared in the paired XAML; without this call the dictionary stays
        // empty and the style keys cannot be found.
        InitializeComponent();
	}
}
