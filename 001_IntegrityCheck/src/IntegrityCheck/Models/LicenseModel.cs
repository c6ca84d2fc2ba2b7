/*
 * Holds license text for data binding and raises PropertyChanged, named through CallerMemberName,
 * only when the assigned string differs from the current one.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IntegrityCheck.Models
{
    internal class LicenseModel : INotifyPropertyChanged
    {
        private string _licenseText;

        public string LicenseText
        {
            get => _licenseText;
            set
            {
                // Strings compare by value here, so assigning identical text raises no event, and
                // neither does assigning null when the text is already null.
                if (_licenseText != value)
                {
                    _licenseText = value;
                    OnLicensePropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnLicensePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
