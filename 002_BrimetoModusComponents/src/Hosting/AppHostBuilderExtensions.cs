using Brimeto.Modus.Components.Styles;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace Brimeto.Modus.Components.Hosting;

public static class AppHostBuilderExtensions
{
    /// <summary>
    /// Makes the Modus theme the app's: when MAUI creates a window, the theme's dictionaries are
    /// merged into the application's resources, so that the styles' DynamicResource keys resolve.
    /// </summary>
    public static MauiAppBuilder UseBrimetoModus(this MauiAppBuilder builder)
    {
        builder.Services.AddScoped<IMauiInitializeScopedService, ModusThemeInitializer>();
        return builder;
    }

    private sealed class ModusThemeInitializer : IMauiInitializeScopedService
    {
        public void Initialize(IServiceProvider services)
        {
            var dictionaries = Application.Current!.Resources.MergedDictionaries;
            if (Application.Current.RequestedTheme == AppTheme.Dark)
            {
                dictionaries.Add(new DarkThemeStyling());
            }
            else
            {
                dictionaries.Add(new LightThemeColors());
                dictionaries.Add(new LightThemeStyling());
            }
        }
    }
}
