/*
 * Code-behind for a MAUI ResourceDictionary; constructing it loads its entries from the paired
 * XAML.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Brimeto.Modus.Components;

public partial class TMButtonStyles : ResourceDictionary
{
	public TMButtonStyles() => InitializeComponent();
}
