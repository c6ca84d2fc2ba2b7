namespace Brimeto.Modus.Components.Controls.TMModal;

/// <summary>
/// This is a container for all TMModal styles. The file should be maintained with an alphabetical list of styles.
/// </summary>
public partial class TMModalStyles : ResourceDictionary
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TMModalStyles"/> class.
    /// </summary>
    public TMModalStyles()
	{
        // Parses the paired XAML so the modal style exists; its colours are dynamic resources, so
        // they follow theme changes.
        InitializeComponent();
	}
}
