// Example: a MauiApp with the Modus theme, one styled button and a sort string converted.
using System.ComponentModel;
using Brimeto.Modus.Components;
using Brimeto.Modus.Components.Controls.DataGridControl;
using Brimeto.Modus.Components.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Dispatching;

// Without a platform, MAUI has no dispatcher: one that runs each action at once stands in.
DispatcherProvider.SetCurrent(new ImmediateDispatcher());

var builder = MauiApp.CreateBuilder();
builder.UseMauiApp<Application>().UseBrimetoModus();
var mauiApp = builder.Build();
var app = (Application)mauiApp.Services.GetRequiredService<IApplication>();

// MAUI runs these when it creates a window; there is no window here, so run them as it would.
using var scope = mauiApp.Services.CreateScope();
foreach (var initializer in scope.ServiceProvider.GetServices<IMauiInitializeScopedService>())
{
    initializer.Initialize(scope.ServiceProvider);
}

var button = new TMButton { Text = "Save", Style = (Style)new TMButtonStyles()["PrimaryFill"] };
_ = new ContentPage { Content = button, Parent = app };
Console.WriteLine($"PrimaryFill TMButton: text {button.TextColor.ToHex()}, background {button.BackgroundColor?.ToHex()}, border {button.BorderColor.ToHex()}");

var sort = (DataGridSortInfo)TypeDescriptor.GetConverter(typeof(DataGridSortInfo)).ConvertFromInvariantString("-3")!;
Console.WriteLine($"Sort \"-3\": column {sort.Index}, {sort.Order}");

sealed class ImmediateDispatcher : IDispatcher, IDispatcherProvider
{
    public bool IsDispatchRequired => false;
    public bool Dispatch(Action action) { action(); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
    public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    public IDispatcher GetForCurrentThread() => this;
}
