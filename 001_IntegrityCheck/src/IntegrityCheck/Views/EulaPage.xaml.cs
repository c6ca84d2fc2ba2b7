namespace IntegrityCheck.Views
{
    using System.Reflection;

    using IntegrityCheck.Models;

    /// <summary>
    /// Provides the UI for the End-User License Agreement page.
    /// </summary>
    public partial class EulaPage : ContentPage
    {
        private readonly EulaModel eulaModel;
        private const string EulaResourceName = "IntegrityCheck.Resources.eula.txt";

        /// <summary>
        /// Initializes a new instance of the <see cref="EulaPage"/> class.
        /// </summary>
        public EulaPage()
        {
            this.InitializeComponent();
            this.eulaModel = new EulaModel();
            this.AlwaysShowCheckBox.IsChecked = this.eulaModel.IsChecked;
            this.BindingContext = this.eulaModel;
            this.LoadEulaText();
        }

        /// <summary>
        /// Load the End-User License Agreement text from the embedded resource file.
        /// </summary>
        /// <exception cref="FileNotFoundException">The embedded resource could not be found.</exception>
        private void LoadEulaText()
        {
            var assembly = Assembly.GetExecutingAssembly();
            using Stream stream = assembly.GetManifestResourceStream(EulaResourceName)
                ?? throw new FileNotFoundException("EULA resource not found");

            using var reader = new StreamReader(stream);
            this.eulaModel.EulaText = reader.ReadToEnd();
        }

        /// <summary>
        /// Event handler for when the user scrolls the <see cref="EulaScroll"/>.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event data.</param>
        private void OnEulaScrolled(object? sender, ScrolledEventArgs e)
        {
            ScrollView? scroll = sender as ScrollView;

            if (scroll!.ScrollY >= scroll!.ContentSize.Height - scroll.Height)
            {
                this.AcceptButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// Event handler for when the user clicks the <see cref="AcceptButton"/>.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event data.</param>
        private async void OnAcceptClicked(object? sender, EventArgs e)
        {
            this.eulaModel.PersistIsChecked();
            await this.Navigation.PopModalAsync();
            Application.Current!.MainPage = new AppShell();
        }

        /// <summary>
        /// Event handler for when the user clicks the <see cref="ExitButton"/>.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event data.</param>
        private void OnExitClicked(object? sender, EventArgs e)
        {
            Application.Current!.Quit();
        }
    }
}
