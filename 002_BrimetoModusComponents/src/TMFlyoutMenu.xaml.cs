/*
 * A flyout menu page that holds a bindable collection of menu entries, each pairing a title and
 * icon source with a target type. The constructor loads the page's paired markup through
 * InitializeComponent.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using System.Collections.ObjectModel;

namespace Brimeto.Modus.Components;

public class TMFlyoutMenuItem
{
    public string Title { get; set; }
    public string IconSource { get; set; }
    public Type TargetType { get; set; }
}

public partial class TMFlyoutMenu : ContentPage
{
    /// <summary>
    /// Defaults to null, so MenuItemsSource returns null until a collection is assigned or bound.
    /// Two-way mode lets a replaced collection flow back to the binding source.
    /// </summary>
    public static readonly BindableProperty MenuItemsSourceProperty =
    BindableProperty.Create(
        propertyName: "MenuItemsSource",
        returnType: typeof(ObservableCollection<TMFlyoutMenuItem>),
        declaringType: typeof(TMFlyoutMenu),
        defaultValue: null,
        defaultBindingMode: BindingMode.TwoWay);

    public ObservableCollection<TMFlyoutMenuItem> MenuItemsSource
    {
        get => (ObservableCollection<TMFlyoutMenuItem>)GetValue(MenuItemsSourceProperty);
        set => SetValue(MenuItemsSourceProperty, value);
    }

    public TMFlyoutMenu()
	{
		InitializeComponent();
	}
}
