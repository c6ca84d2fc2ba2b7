/*
 * Builds the app host: one fluent chain sets App as the root, adds a component library and the
 * Community Toolkit, and registers two bundled font files.
 */
using CommunityToolkit.Maui;
using Microsoft.Extensions.Logging;
using Brimeto.Modus.Components.Hosting;

namespace IntegrityCheck;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();

        builder
                .UseMauiApp<App>()
                .UseBrimetoModus()
                .ConfigureFonts(fonts =>
                {
                    // The second argument is the alias that styles use as FontFamily.
                    fonts.AddFont("PartnerSansBrimeto-Regular.otf", "PartnerSansBrimeto-Regular");
                    fonts.AddFont("PartnerSansBrimeto-Bold.otf", "PartnerSansBrimeto-Bold");
                })
                .UseMauiCommunityToolkit();

        return builder.Build();
    }
}
