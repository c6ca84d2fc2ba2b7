/*
 * A resource dictionary whose entries come from its paired markup, which the constructor loads
 * through InitializeComponent. Merging an instance into other resources makes those entries
 * available there.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Diagnostics;
using Microsoft.Maui.Graphics;

namespace Brimeto.Modus.Components;

public partial class TMSwitchStyles : ResourceDictionary
{
    public TMSwitchStyles()
	{
		InitializeComponent();
	}
}
