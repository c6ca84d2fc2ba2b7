/*
 * Loads the XAML shell, registers three pages as push routes, and handles two taps by jumping to
 * absolute routes.
 */
using System;
using Microsoft.Maui.ApplicationModel;

namespace IntegrityCheck
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
            // Named by nameof, so GoToAsync can push each page by its class name.
            Routing.RegisterRoute(nameof(IntegrityCheck.Views.ResultsPage), typeof(IntegrityCheck.Views.ResultsPage));
            Routing.RegisterRoute(nameof(IntegrityCheck.Views.AboutPage), typeof(IntegrityCheck.Views.AboutPage));
            Routing.RegisterRoute(nameof(IntegrityCheck.Views.LicensePage), typeof(IntegrityCheck.Views.LicensePage));
        }

		private async void OnHomeTapped(object sender, EventArgs e)
        {
            // The // prefix resets the navigation stack.
            await Shell.Current.GoToAsync("//Home");
        }

        private async void OnAboutButtonClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("//About");
        }
    }
}
