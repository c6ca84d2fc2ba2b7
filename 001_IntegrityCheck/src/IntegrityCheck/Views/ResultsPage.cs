/*
 * Builds a page whose layout is loaded from XAML and whose data bindings resolve against a results
 * model created with the page.
 */
using Microsoft.Maui.Controls;
using IntegrityCheck.Models;

namespace IntegrityCheck.Views
{
[Microsoft.Maui.Controls.Xaml.XamlFilePath("Views\\ResultsPage.xaml")]
public class ResultsPage : global::Microsoft.Maui.Controls.ContentPage
{
		private readonly global::IntegrityCheck.Models.ResultsModel _model;

		public ResultsPage()
		{ 
			_model = new global::IntegrityCheck.Models.ResultsModel();
			InitializeComponent();
			// The model is assigned after the XAML loads, so the loaded child elements inherit it
			// as their binding source.
			BindingContext = _model;
		}
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	private void InitializeComponent() {
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(ResultsPage));
	}
}
}
