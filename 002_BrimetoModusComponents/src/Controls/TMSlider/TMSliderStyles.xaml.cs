/*
 * Backs a MAUI resource dictionary and loads its XAML-declared resources when constructed.
 */
using Microsoft.Maui.Controls;

namespace Brimeto.Modus.Components.Controls.TMSlider;

public partial class TMSliderStyles : ResourceDictionary
{
	public TMSliderStyles()
	{
		InitializeComponent();
	}
}
