/*
 * Holds the agreement text and an acceptance flag for data binding, raising PropertyChanged only
 * when a value actually changes. The constructor loads the flag from MAUI Preferences, falling
 * back to true when nothing is stored. PersistIsChecked writes the current flag back, and callers
 * must invoke it themselves because setting IsChecked does not save it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Storage;
using App.Navigation;

namespace IntegrityCheck.Models
{
    internal class EulaModel : INotifyPropertyChanged
    {
        private bool _isChecked;
        private string _eulaText;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged();
                }
            }
        }

        public string EulaText
        {
            get => _eulaText;
            set
            {
                if (_eulaText != value)
                {
                    _eulaText = value;
                    OnPropertyChanged();
                }
            }
        }

        public EulaModel()
        {
            // This runs before any handler can subscribe, so the setter's notification here
            // reaches no one.
            IsChecked = Preferences.Get(StringLookup.Get("", 61776), true);
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void PersistIsChecked()
        {
            Preferences.Set(StringLookup.Get("", 58974), IsChecked);
        }
    }
}
