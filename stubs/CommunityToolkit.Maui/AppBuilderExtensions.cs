// Stand-in for CommunityToolkit.Maui, which is not served here. The app uses no toolkit view or
// service, so UseMauiCommunityToolkit registers nothing and hands the builder on.
namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
