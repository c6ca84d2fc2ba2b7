/*
 * Stands in for the platform in the tests. A module initializer installs a dispatcher that runs
 * actions at once, and Start builds the app the way MAUI does. Start runs the scoped
 * IMauiInitializeScopedService instances before it creates the window, so the theme is merged
 * first. Each Start replaces the global Application.Current, which is why test parallelization is
 * disabled.
 */
using Brimeto.Modus.Components.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Dispatching;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brimeto.Modus.Components.Tests;

/// <summary>
/// Plays the platform's part for the tests: a dispatcher that runs at once, and a window created
/// the way MAUI creates one, running the scoped initializers that UseBrimetoModus registers.
/// </summary>
internal sealed class ModusApp : Application
{
    /// <summary>
    /// A module initializer runs before any test code in the assembly, so the dispatcher exists
    /// before any bindable object asks for one.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void SetDispatcher() => DispatcherProvider.SetCurrent(new ImmediateDispatcher());

    /// <summary>
    /// A set UserAppTheme is what RequestedTheme reports, and the theme initializer reads
    /// RequestedTheme.
    /// </summary>
    private ModusApp(AppTheme theme) => UserAppTheme = theme;

    public static Window Start(AppTheme theme = AppTheme.Light)
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp(_ => new ModusApp(theme)).UseBrimetoModus();
        var mauiApp = builder.Build();
        var app = mauiApp.Services.GetRequiredService<IApplication>();
        var scope = mauiApp.Services.CreateScope();
        foreach (var initializer in scope.ServiceProvider.GetServices<IMauiInitializeScopedService>())
        {
            initializer.Initialize(scope.ServiceProvider);
        }
        // The returned window's page is the blank ContentPage from CreateWindow, which the tests
        // replace.
        return (Window)app.CreateWindow(new ActivationState(new MauiContext(scope.ServiceProvider)));
    }

    protected override Window CreateWindow(IActivationState? activationState) => new(new ContentPage());
}

internal sealed class ImmediateDispatcher : IDispatcher, IDispatcherProvider
{
    public bool IsDispatchRequired => false;
    public bool Dispatch(Action action) { action(); return true; }
    /// <summary>
    /// The delay is ignored and the action runs immediately.
    /// </summary>
    public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
    /// <summary>
    /// Timers are not supported, so any code that creates one fails.
    /// </summary>
    public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    public IDispatcher GetForCurrentThread() => this;
}
