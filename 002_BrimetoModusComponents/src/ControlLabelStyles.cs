/*
 * Resource dictionary whose entries are loaded by InitializeComponent from its partial XAML
 * counterpart.
 */
namespace Brimeto.Modus.Components;

public partial class ControlLabelStyles : Microsoft.Maui.Controls.ResourceDictionary
{
  public ControlLabelStyles()
  {
    InitializeComponent();
  }
}
