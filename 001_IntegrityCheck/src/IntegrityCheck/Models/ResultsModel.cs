/*
 * Holds a verification outcome for the results page and derives its image, text and error message
 * from it. ApplyQueryAttributes sets both values from navigation query entries, and the setters
 * raise change notifications for the properties derived from them.
 */
#pragma warning disable CS1591
using System.ComponentModel;
using IntegrityCheck.Resources.Strings;

namespace IntegrityCheck.Models;

public class ResultsModel : INotifyPropertyChanged, IQueryAttributable
{
   private bool _isSuccess;
   public string ResultImageSource => ((!_isSuccess) ? "fail.png" : "pass.png");
   public string ResultsText => (!_isSuccess) ? AppResources.MessageText : AppResources.DescriptionText;
   private int _errorCode;
   public int ErrorCode
   {
      get
      {
         return _errorCode;
      }
      set
      {
         if (_errorCode == value)
         {
            return;
         }
         _errorCode = value;
         OnPropertyChanged("ErrorCode");
         OnPropertyChanged("ErrorMessage");
      }
   }
   /// <summary>
   /// Code 0 means no error and gives null, while code 7 gives InfoText followed by "7".
   /// </summary>
   public string ErrorMessage => (ErrorCode != 0) ? (AppResources.InfoText + ErrorCode) : null;
   public bool IsSuccess
   {
      get
      {
         return _isSuccess;
      }
      set
      {
         if (_isSuccess == value)
         {
            return;
         }
         _isSuccess = value;
         OnPropertyChanged("IsSuccess");
         OnPropertyChanged("ResultsText");
         OnPropertyChanged("ResultImageSource");
         OnPropertyChanged("ErrorMessage");
      }
   }
   public event PropertyChangedEventHandler PropertyChanged;
   protected virtual void OnPropertyChanged(string propertyName)
   {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
   }
   public void ApplyQueryAttributes(IDictionary<string, object> query)
   {
      // The "pass" entry must exist and be a string that bool.Parse accepts, such as "true" or
      // "False", or this line throws.
      IsSuccess = bool.Parse((string)query["pass"]);
      object value;
      // A missing or empty "error" entry gives 0, which leaves ErrorMessage null.
      ErrorCode = ((query.TryGetValue("error", out value) && !string.IsNullOrEmpty((string)value)) ? int.Parse((string)value) : 0);
   }
}
