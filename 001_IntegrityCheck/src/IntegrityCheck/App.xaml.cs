/*
 * Startup sets the thread culture from a stored language preference and creates the shell. A
 * boolean preference then decides between navigating to a route and showing the EULA modal. On
 * Windows the window is fixed at 360 by 480.
 */
using System.Globalization;
using App.Navigation;
using IntegrityCheck.Views;

namespace IntegrityCheck;

public partial class App : Application
{
	private const string LanguagePreferenceKey = "AppLanguage";

	public App()
	{
		InitializeComponent();
		ApplyLanguage();
		// The flag defaults to true when unset, so with no stored value the EULA branch runs.
		if (!Microsoft.Maui.Storage.Preferences.Get(StringLookup.GetString("", 61961), defaultValue: true))
		{
			base.MainPage = new AppShell();
			_ = Microsoft.Maui.Controls.Shell.Current.GoToAsync(StringLookup.GetString("", 59507));
		}
		else
		{
			base.MainPage = new AppShell();
			ShowEula();
		}
	}

	private async void ShowEula()
	{
		await base.MainPage.Navigation.PushModalAsync(new EulaPage());
	}

	protected override Window CreateWindow(IActivationState activationState)
	{
		Window window = base.CreateWindow(activationState);
		if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.WinUI)
		{
			window.Width = 360.0;
			window.Height = 480.0;
		}
		return window;
	}

	private void ApplyLanguage()
	{
		string text = Microsoft.Maui.Storage.Preferences.Get(StringLookup.GetString("", 58741), StringLookup.GetString("", 61378));
		// An unrecognized culture name throws CultureNotFoundException here.
		CultureInfo cultureInfo = new CultureInfo(text);
		Thread.CurrentThread.CurrentCulture = cultureInfo;
		Thread.CurrentThread.CurrentUICulture = cultureInfo;
	}
}
