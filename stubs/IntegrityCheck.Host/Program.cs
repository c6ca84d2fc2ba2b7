// Stand-in for the MAUI platform (WinUI), which cannot run here. It sets what only the platform
// sets (dispatcher, Preferences, FilePicker, AppInfo), starts the app as the platform does, shows
// the page on top as text and turns typed lines into a user's actions.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Dispatching;

namespace IntegrityCheck.Host;

public sealed class AppHost : SynchronizationContext, IDispatcher, IDispatcherProvider, IElementHandler, IPreferences, IFilePicker, IAppInfo
{
    private readonly BlockingCollection<(SendOrPostCallback Callback, object? State)> queue = new();
    private readonly string preferencesPath;
    private readonly Dictionary<string, string> preferences;
    private string? pickedPath;

    public AppHost(string preferencesPath = "preferences.json")
    {
        this.preferencesPath = preferencesPath;
        preferences = File.Exists(preferencesPath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(preferencesPath))!
            : new();
    }

    public Window Window { get; private set; } = null!;
    public bool HasQuit { get; private set; }

    public static int Main()
    {
        var host = new AppHost();
        host.Start();
        Console.WriteLine(host.Describe());
        string? line;
        while (!host.HasQuit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            host.Execute(line);
            Console.WriteLine(host.HasQuit ? "(the app quit)" : host.Describe());
        }
        return 0;
    }

    /// <summary>Sets the platform's services, then creates the app and its window as MAUI does.</summary>
    public void Start()
    {
        SetSynchronizationContext(this);
        DispatcherProvider.SetCurrent(this);
        SetPlatformService(typeof(Preferences), "SetDefault", this);
        SetPlatformService(typeof(FilePicker), "SetDefault", this);
        SetPlatformService(typeof(AppInfo), "SetCurrent", this);
        Run(() =>
        {
            var mauiApp = MauiProgram.CreateMauiApp();
            var app = (Application)mauiApp.Services.GetRequiredService<IApplication>();
            var scope = mauiApp.Services.CreateScope();
            MauiContext = new MauiContext(scope.ServiceProvider);
            app.Handler = this;
            foreach (var initializer in scope.ServiceProvider.GetServices<IMauiInitializeScopedService>())
            {
                initializer.Initialize(scope.ServiceProvider);
            }
            Window = (Window)((IApplication)app).CreateWindow(new ActivationState(MauiContext));
            Window.Handler = this;
        });
    }

    private static void SetPlatformService(Type type, string setter, object implementation) =>
        type.GetMethod(setter, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [implementation]);

    /// <summary>Runs one typed line: tap, check, scroll, select, pick, back or quit.</summary>
    public void Execute(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        Run(() =>
        {
            switch (words[0])
            {
                case "tap":
                    var element = Find(argument);
                    if (element is Button button)
                        button.SendClicked();
                    else
                        foreach (var tap in ((View)element).GestureRecognizers.OfType<TapGestureRecognizer>())
                            typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(tap, [element, null]);
                    break;
                case "check":
                    var checkBox = (CheckBox)Find(argument);
                    checkBox.IsChecked = !checkBox.IsChecked;
                    break;
                case "scroll":
                    var scroll = (ScrollView)Find(argument);
                    scroll.SetScrolledPosition(0, Math.Max(0, scroll.ContentSize.Height - scroll.Height));
                    break;
                case "select":
                    string[] parts = argument.Split(' ');
                    ((Picker)Find(parts[0])).SelectedIndex = int.Parse(parts[1], CultureInfo.InvariantCulture);
                    break;
                case "pick":
                    pickedPath = argument;
                    break;
                case "back":
                    if (Window.Navigation.ModalStack.Count == 0)
                        _ = Shell.Current.GoToAsync("..");
                    break;
                case "quit":
                    HasQuit = true;
                    break;
                default:
                    Console.WriteLine("unknown action: " + words[0]);
                    break;
            }
        });
    }

    /// <summary>The window's top modal page, else the Shell's current page, created as the platform shows it.</summary>
    public Page TopPage => Window.Navigation.ModalStack.LastOrDefault()
        ?? (Window.Page is Shell shell ? shell.CurrentPage ?? ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent() : Window.Page!);

    /// <summary>The named fields of the top page and of the Shell, by name.</summary>
    private Dictionary<Element, string> Names()
    {
        var names = new Dictionary<Element, string>();
        foreach (var owner in new object?[] { TopPage, Window.Page })
        {
            foreach (var field in owner?.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) ?? [])
            {
                if (field.GetValue(owner) is Element named)
                    names.TryAdd(named, field.Name);
            }
        }
        return names;
    }

    private IEnumerable<Element> Views() =>
        TopPage.GetVisualTreeDescendants().Concat(Window.Navigation.ModalStack.Count == 0 && (Window.Page as Shell)?.FlyoutHeader is View header ? header.GetVisualTreeDescendants() : []).OfType<Element>();

    /// <summary>A view by its x:Name, or a button by its text.</summary>
    public Element Find(string name) =>
        Names().FirstOrDefault(pair => pair.Value == name).Key
        ?? Views().OfType<Button>().FirstOrDefault(button => button.Text == name)
        ?? throw new KeyNotFoundException("no view named " + name);

    /// <summary>The page on top as text: its type and title, then each visible view and what it shows.</summary>
    public string Describe()
    {
        var names = Names();
        var text = new StringBuilder($"[{TopPage.GetType().Name}] {TopPage.Title}\n");
        foreach (var view in Views().OfType<View>().Where(view => view.IsVisible))
        {
            string? shows = view switch
            {
                Label label => $"Label \"{label.Text?.TrimEnd()}\"",
                Image image => $"Image {(image.Source as FileImageSource)?.File ?? image.Source?.ToString()}",
                Button button => $"Button \"{button.Text}\" {(button.IsEnabled ? "enabled" : "disabled")}",
                CheckBox checkBox => $"CheckBox {(checkBox.IsChecked ? "checked" : "unchecked")}",
                Picker picker => $"Picker [{string.Join(", ", picker.ItemsSource?.Cast<object>() ?? [])}] selected {picker.SelectedIndex}",
                _ => names.ContainsKey(view) ? view.GetType().Name : null,
            };
            if (shows != null)
                text.AppendLine($"  {(names.TryGetValue(view, out var name) ? name + ": " : "")}{shows}");
        }
        return text.ToString().TrimEnd();
    }

    /// <summary>Runs an action on this context and everything it posts, printing what a handler throws.</summary>
    private void Run(Action action)
    {
        Post(_ => action(), null);
        while (queue.TryTake(out var item, 50))
        {
            try
            {
                item.Callback(item.State);
            }
            catch (Exception exception)
            {
                var error = exception.GetBaseException();
                Console.WriteLine($"error: {error.GetType().FullName}: {error.Message}");
            }
        }
    }

    // SynchronizationContext: async handlers continue, and report their exceptions, here.
    public override void Post(SendOrPostCallback d, object? state) => queue.Add((d, state));
    public override void Send(SendOrPostCallback d, object? state) => d(state);

    // IDispatcher: one thread, so actions run at once.
    public bool IsDispatchRequired => false;
    public bool Dispatch(Action action) { action(); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action) { Post(_ => action(), null); return true; }
    public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    public IDispatcher GetForCurrentThread() => this;

    // IElementHandler of the Application and the Window: pages find the app's services through it,
    // and Application.Quit asks it to terminate.
    public void Invoke(string command, object? args = null) => HasQuit |= command == "Terminate";
    public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
    public void SetVirtualView(IElement view) => VirtualView = view;
    public void UpdateValue(string property) { }
    public void DisconnectHandler() { }
    public object? PlatformView => null;
    public IElement? VirtualView { get; private set; }
    public IMauiContext? MauiContext { get; private set; }

    // IPreferences, kept in a file in the working directory so that choices last between runs.
    public bool ContainsKey(string key, string? sharedName = null) => preferences.ContainsKey(key);
    public void Remove(string key, string? sharedName = null) { preferences.Remove(key); Save(); }
    public void Clear(string? sharedName = null) { preferences.Clear(); Save(); }
    public void Set<T>(string key, T value, string? sharedName = null) { preferences[key] = Convert.ToString(value, CultureInfo.InvariantCulture)!; Save(); }
    public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
        preferences.TryGetValue(key, out var value) ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
    private void Save() => File.WriteAllText(preferencesPath, JsonSerializer.Serialize(preferences));

    // IFilePicker: answers with the path of the last `pick` line, or cancels when there is none.
    public Task<FileResult?> PickAsync(PickOptions? options = null) => Task.FromResult(pickedPath == null ? null : new FileResult(pickedPath));
    public Task<IEnumerable<FileResult>?> PickMultipleAsync(PickOptions? options = null) => Task.FromResult<IEnumerable<FileResult>?>(pickedPath == null ? null : [new FileResult(pickedPath)]);

    // IAppInfo: the name and version of the app's assembly.
    private static AssemblyName App => typeof(MauiProgram).Assembly.GetName();
    public string PackageName => App.Name!;
    public string Name => App.Name!;
    public string VersionString => App.Version!.ToString(3);
    public Version Version => App.Version!;
    public string BuildString => App.Version!.Build.ToString(CultureInfo.InvariantCulture);
    public void ShowSettingsUI() { }
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Unpackaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}
