/*
 * Code-behind for a XAML-defined resource dictionary.
 */
using Microsoft.Maui.Controls;

namespace Brimeto.Modus.Components;

public partial class TMInputStyles : global::Microsoft.Maui.Controls.ResourceDictionary
{
	public TMInputStyles()
	{
		// Loads the entries declared in the paired XAML.
		InitializeComponent();
	}
}
