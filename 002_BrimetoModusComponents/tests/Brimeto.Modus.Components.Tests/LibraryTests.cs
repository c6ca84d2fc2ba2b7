/*
 * xUnit tests for the component library. StyleDictionaries, Setters and Styled are shared helpers
 * that build fresh style dictionaries, flatten a style's setters and attach a theme to a control.
 * The tests check that each style dictionary loads and resolves against the light theme, that both
 * themes define every key the styles read, and that UseBrimetoModus merges the requested theme.
 * Other tests cover the modal's action path, DataGridSortInfo and its converter, the flyout menu's
 * items source, and state changes in the check box and segmented item.
 */
using System.ComponentModel;
using Microsoft.Maui.Controls.Internals;
using Brimeto.Modus.Components.Controls.DataGridControl;
using Brimeto.Modus.Components.Controls.Messages;
using Brimeto.Modus.Components.Controls.TMAccordion;
using Brimeto.Modus.Components.Controls.TMAlert;
using Brimeto.Modus.Components.Controls.TMDataGrid;
using Brimeto.Modus.Components.Controls.TMModal;
using Brimeto.Modus.Components.Controls.TMRadioButton;
using Brimeto.Modus.Components.Controls.TMSegmentedControl;
using Brimeto.Modus.Components.Controls.TMSlider;
using Brimeto.Modus.Components.Controls.TMTopNavbar;
using Brimeto.Modus.Components.Modal;
using Brimeto.Modus.Components.Styles;
using System.Collections.ObjectModel;

namespace Brimeto.Modus.Components.Tests;

public class LibraryTests
{
    /// <summary>
    /// Returns new instances on each call, so no test sees changes made by another. The key count
    /// asserted below depends on this list.
    /// </summary>
    private static ResourceDictionary[] StyleDictionaries() =>
    [
        new ControlLabelStyles(), new MessageViewStyles(), new TMAccordionStyle(), new TMAlertStyles(),
        new DataGridStyle(), new TMModalStyles(), new RadioButtonStyles(), new TMSegmentedItemStyles(),
        new TMSliderStyles(), new TMTopNavbarStyles(), new DropDownStyles(), new TMButtonStyles(),
        new TMCheckBoxStyles(), new TMChipStyles(), new TMInputStyles(), new TMSwitchStyles(), new TMToastStyles(),
    ];

    /// <summary>
    /// Includes every setter inside the visual states of any VisualStateGroupList used as a setter
    /// value, so keys that are read only in a state are counted too.
    /// </summary>
    private static IEnumerable<Setter> Setters(Style style) =>
        style.Setters.Concat(style.Setters.Select(s => s.Value).OfType<VisualStateGroupList>()
            .SelectMany(groups => groups).SelectMany(group => group.States).SelectMany(state => state.Setters));

    private static T Styled<T>(T control, Style style, ResourceDictionary theme) where T : VisualElement
    {
        // DynamicResource lookups walk up the parent chain. A View gets a new ContentView parent
        // to hold the theme, and any other element holds the theme itself.
        VisualElement owner = control is View view ? new ContentView { Content = view } : control;
        owner.Resources.MergedDictionaries.Add(theme);
        control.Style = style;
        return control;
    }

    [Fact]
    public void EveryStyleDictionaryLoadsAndStylesItsControl()
    {
        // Values are compared against the light styling theme only. The dark theme is checked for
        // key presence in the next test.
        var theme = new LightThemeStyling();
        foreach (var dictionary in StyleDictionaries())
        {
            // Stops an empty dictionary from passing the loop below with nothing checked.
            Assert.NotEmpty(dictionary.Values);
            // Cast<Style> throws if any value is not a Style, which fails the test.
            foreach (var style in dictionary.Values.Cast<Style>())
            {
                // Each TargetType must be a VisualElement with a public parameterless constructor.
                var control = Styled((VisualElement)Activator.CreateInstance(style.TargetType)!, style, theme);
                // Only top-level setters are compared here. Setters inside visual states are
                // covered by the key test.
                foreach (var setter in style.Setters.Where(s => s.Value is DynamicResource))
                {
                    Assert.Equal(theme[((DynamicResource)setter.Value).Key], control.GetValue(setter.Property));
                }
            }
        }
    }

    [Fact]
    public void ThemeDictionariesHoldEveryKeyTheStylesRead()
    {
        var keys = StyleDictionaries().SelectMany(d => d.Values.Cast<Style>()).SelectMany(Setters)
            .Select(s => s.Value).OfType<DynamicResource>().Select(r => r.Key).Distinct().ToList();
        // Fixes the number of distinct keys. Adding or removing a key that a style reads fails
        // this test until the count is updated.
        Assert.Equal(165, keys.Count);
        foreach (var theme in new ResourceDictionary[] { new LightThemeStyling(), new DarkThemeStyling() })
        {
            // The key is passed as the message, so a failure names the missing key.
            Assert.All(keys, key => Assert.True(theme.ContainsKey(key), key));
            Assert.IsType<FileImageSource>(theme["CheckedCheckBoxImage"]);
        }
    }

    [Theory]
    [InlineData(AppTheme.Light, typeof(LightThemeStyling))]
    [InlineData(AppTheme.Dark, typeof(DarkThemeStyling))]
    public void UseBrimetoModusPutsTheThemeIntoTheAppsResources(AppTheme requested, Type themeType)
    {
        // Start runs the UseBrimetoModus initializers with the requested theme before it creates
        // the window.
        ModusApp.Start(requested);
        var merged = Application.Current!.Resources.MergedDictionaries;
        var theme = Assert.Single(merged, d => d.GetType() == themeType);
        // LightThemeColors is merged only for the light theme.
        Assert.Equal(requested == AppTheme.Light, merged.Any(d => d is LightThemeColors));
        var button = new TMButton { Style = (Style)new TMButtonStyles()["PrimaryFill"] };
        // Placing the button in the window's page joins it to the application's resource chain, so
        // its text color resolves from the merged theme.
        Application.Current.Windows[0].Page = new ContentPage { Content = button };
        Assert.Equal(theme["PrimaryFillButtonTextColor"], button.TextColor);
    }

    [Fact]
    public void TMModalShowsAndItsPrimaryActionRunsAndClosesIt()
    {
        var window = ModusApp.Start();
        bool ran = false;
        var modal = new TMModal("Title", null, null, false) { Message = "Message" };
        modal.AddPrimaryAction("OK", () => ran = true);
        modal.Show(false);

        // The shown modal must be the only page on the window's modal stack.
        var shown = Assert.IsType<TMModalContents>(Assert.Single(window.Navigation.ModalStack));
        var labels = shown.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text).ToList();
        Assert.Equal(["Title", "Message"], labels);
        // The light theme applies because Start defaults to AppTheme.Light.
        Assert.Equal(new LightThemeStyling()["ModalBackgroundColor"], shown.BackgroundColor);
        shown.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == "OK").SendClicked();
        Assert.True(ran);
        // Running the primary action also removes the modal from the stack.
        Assert.Empty(window.Navigation.ModalStack);
    }

    [Fact]
    public void DataGridSortInfoSignGivesOrderAndIndexAndConvertsFromAString()
    {
        // The implicit int conversion uses the sign for the order and the magnitude for the index.
        // For example, -3 gives index 3 descending, 3 gives index 3 ascending, and 0 gives
        // ascending.
        DataGridSortInfo descending = -3, ascending = 3, zero = 0;
        Assert.Equal((3, SortingOrder.Descending), (descending.Index, descending.Order));
        Assert.Equal((3, SortingOrder.Ascending), (ascending.Index, ascending.Order));
        Assert.Equal(SortingOrder.Ascending, zero.Order);
        Assert.Equal(new DataGridSortInfo(3, SortingOrder.Descending), descending);
        Assert.NotEqual(ascending, descending);
        Assert.False(ascending.Equals("3"));

        var converter = TypeDescriptor.GetConverter(typeof(DataGridSortInfo));
        Assert.Equal(descending, converter.ConvertFromInvariantString("-3"));
        // A string that is not a number falls through to the base TypeConverter.ConvertFrom, which
        // throws NotSupportedException.
        Assert.Throws<NotSupportedException>(() => converter.ConvertFromInvariantString("third"));
    }

    [Fact]
    public void TMFlyoutMenuListsItsMenuItemsSource()
    {
        var items = new ObservableCollection<TMFlyoutMenuItem> { new() { Title = "Home", IconSource = "home.png" } };
        var menu = new TMFlyoutMenu { MenuItemsSource = items };
        // Assert.Same requires the assigned collection itself to reach the inner CollectionView,
        // not a copy of it.
        Assert.Same(items, menu.collectionView.ItemsSource);
    }

    [Fact]
    public void TMCheckBoxAndTMSegmentedItemReachTheirStates()
    {
        var theme = new LightThemeStyling();
        var checkBox = Styled(new TMCheckBox(), (Style)new TMCheckBoxStyles()["TMCheckBoxStyle"], theme);
        Assert.Equal(theme["DefaultCheckBoxImage"], checkBox.CheckBoxImage);
        checkBox.IsChecked = true;
        Assert.Equal(theme["CheckedCheckBoxImage"], checkBox.CheckBoxImage);
        // IsIndeterminate set while the box is still checked must show the indeterminate image.
        checkBox.IsIndeterminate = true;
        Assert.Equal(theme["IndeterminateCheckBoxImage"], checkBox.CheckBoxImage);

        var item = Styled(new TMSegmentedItem(), (Style)new TMSegmentedItemStyles()["Primary"], theme);
        Assert.Equal(theme["SegmentItemTextColor"], item.TextColor);
        item.IsSelected = true;
        Assert.Equal(theme["SegmentItemSelectedTextColor"], item.TextColor);
        Assert.Equal(theme["SegmentItemPrimaryBackgroundColor"], item.CurrentBackgroundColor);
        // Deselecting must bring the unselected text color back.
        item.IsSelected = false;
        Assert.Equal(theme["SegmentItemTextColor"], item.TextColor);
    }
}
