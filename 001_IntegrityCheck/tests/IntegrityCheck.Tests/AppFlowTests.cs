/*
 * Runs the whole app through AppHost by typing command lines ("scroll", "tap", "check", "pick",
 * "select", "back") and then checks the top page, named views, the Describe text and the stored
 * preferences. Each test starts its own host with a preferences file in a fresh temporary folder,
 * so no choice leaks between tests. Certificates writes the data and certificate pairs that the
 * verify flow reads.
 */
using System.Globalization;
using IntegrityCheck.Host;
using IntegrityCheck.Views;

namespace IntegrityCheck.Tests;

/// <summary>The app as the stand-in platform host runs it, driven by the lines a user types.</summary>
public class AppFlowTests
{
    /// <summary>
    /// Passing no path gives the host a new temporary preferences file; Start must run before any
    /// Execute call.
    /// </summary>
    private static AppHost Start(string? preferencesPath = null)
    {
        var host = new AppHost(preferencesPath ?? Path.Combine(Certificates.NewFolder(), "preferences.json"));
        host.Start();
        return host;
    }

    /// <summary>
    /// The scroll comes first because AcceptButton stays disabled until the EULA has been scrolled,
    /// so tapping it earlier would not leave the EULA.
    /// </summary>
    private static AppHost StartPastEula()
    {
        var host = Start();
        host.Execute("scroll EulaScroll");
        host.Execute("tap AcceptButton");
        return host;
    }

    [Fact]
    public void EulaThenVerifyShowsPassOrFailWithTheErrorCode()
    {
        // The path is kept so the test can read the file that the accept step writes.
        string preferences = Path.Combine(Certificates.NewFolder(), "preferences.json");
        var host = Start(preferences);
        Assert.IsType<EulaPage>(host.TopPage);
        Assert.False(((Button)host.Find("AcceptButton")).IsEnabled);
        host.Execute("scroll EulaScroll");
        Assert.True(((Button)host.Find("AcceptButton")).IsEnabled);
        // With this box checked, accepting stores the string "False", which the JSON file holds as
        // :"False".
        host.Execute("check AlwaysShowCheckBox");
        host.Execute("tap AcceptButton");
        Assert.IsType<MainPage>(host.TopPage);
        Assert.Contains(":\"False\"", File.ReadAllText(preferences));

        string folder = Certificates.NewFolder();
        // "pick" sets the file the picker will return and the PickButton tap then loads it, so
        // both lines are needed before the file name shows.
        host.Execute("pick " + Certificates.Write(folder, "good", "data"u8.ToArray()));
        host.Execute("tap PickButton");
        Assert.Equal("good.p7b", ((Label)host.Find("FilenameLabel")).Text);
        host.Execute("tap VerifyButton");
        Assert.IsType<ResultsPage>(host.TopPage);
        Assert.Contains("Image pass.png", host.Describe());

        // "back" returns to MainPage so a second file can be checked.
        host.Execute("back");
        // certifiedData makes the certificate hold the MD5 of different bytes, so the data file
        // check fails and ResultsPage shows code 1003.
        host.Execute("pick " + Certificates.Write(folder, "bad", "data"u8.ToArray(), certifiedData: "other"u8.ToArray()));
        host.Execute("tap PickButton");
        host.Execute("tap VerifyButton");
        Assert.IsType<ResultsPage>(host.TopPage);
        Assert.Contains("Image fail.png", host.Describe());
        Assert.Contains("Label \"1003\"", host.Describe());
    }

    [Fact]
    public void ChoosingALanguageStoresItsCultureAndSetsTheUICulture()
    {
        // Choosing a language changes the process-wide culture, so the old value is saved and
        // restored in finally even when an assertion fails.
        var culture = CultureInfo.CurrentUICulture;
        try
        {
            var host = StartPastEula();
            host.Execute("tap AboutButton");
            Assert.IsType<AboutPage>(host.TopPage);
            // Index 5 of the picker is de-DE, which must reach both the AppLanguage preference and
            // CurrentUICulture.
            host.Execute("select LanguagePicker 5");
            Assert.Equal("de-DE", Preferences.Get("AppLanguage", ""));
            Assert.Equal("de-DE", CultureInfo.CurrentUICulture.Name);
        }
        finally
        {
            // Both CurrentCulture and CurrentUICulture are set back to the saved UI culture.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void LicensePageShowsTheEmbeddedTextAndGoesBack()
    {
        var host = StartPastEula();
        host.Execute("tap AboutButton");
        host.Execute("tap LicensesButton");
        Assert.IsType<LicensePage>(host.TopPage);
        // The expected text comes straight from the embedded resource, so the label must match it
        // exactly.
        using var licenses = new StreamReader(typeof(MauiProgram).Assembly.GetManifestResourceStream("IntegrityCheck.Resources.licenses.txt")!);
        Assert.Equal(licenses.ReadToEnd(), ((Label)host.Find("LicenseLabel")).Text);
        // On LicensePage, AcceptButton goes back to AboutPage; HomeImage then returns to MainPage.
        host.Execute("tap AcceptButton");
        Assert.IsType<AboutPage>(host.TopPage);
        host.Execute("tap HomeImage");
        Assert.IsType<MainPage>(host.TopPage);
    }

    [Fact]
    public void EulaExitQuitsTheApp()
    {
        var host = Start();
        host.Execute("tap ExitButton");
        Assert.True(host.HasQuit);
    }
}
