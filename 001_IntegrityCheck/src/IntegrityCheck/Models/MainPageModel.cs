/*
 * Holds the path of the file to check and exposes its bare file name for binding, raising change
 * notifications for both when the path changes. VerifyFile opens that file and a certificate file,
 * hands both streams to an IntegrityVerifier, and turns the outcome into a pass flag plus an
 * optional error code.
 */
using System.ComponentModel;
using App.Navigation;
using Brimeto.DataIntegrity.Read;

namespace IntegrityCheck.Models;

internal class MainPageModel : INotifyPropertyChanged
{
   private string _filePath = string.Empty;
   public string FilePath
   {
      get
      {
         return _filePath;
      }
      set
      {
         if (_filePath != value)
         {
            _filePath = value;
            RaisePropertyChanged("FilePath");
            // Filename is derived from FilePath, so it is announced as changed too, or a bound
            // label would keep showing the old name.
            RaisePropertyChanged("Filename");
         }
      }
   }
   /// <summary>
   /// Only the last path segment is kept, e.g. "docs/a.bin" gives "a.bin".
   /// </summary>
   public string Filename => Path.GetFileName(FilePath);

   public event PropertyChangedEventHandler PropertyChanged;
   protected virtual void RaisePropertyChanged(string propertyName)
   {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
   }
   public (bool pass, int? error_code) VerifyFile(string certificateFilePath)
   {
      var verifier = new IntegrityVerifier();
      try
      {
         // Both streams are disposed when the method leaves, including when verification throws.
         using var signedFile = File.OpenRead(FilePath);
         using var certificateFile = File.OpenRead(certificateFilePath);
         verifier.VerifyCertificate(signedFile, certificateFile);
         // Reaching this line means VerifyCertificate returned without throwing.
         return (pass: true, null);
      }
      catch (ArgumentException argumentException)
      {
         Console.WriteLine("Using default Brimeto test key; " + argumentException.Message);
         return (pass: false, null);
      }
      catch (CertHashVerificationException hashException)
      {
         Console.WriteLine("Cert Hash verification failed with CertHashVerificationException: " + hashException.Message);
         // The typed verification exceptions carry an ErrorCode, which is passed back with the
         // failure.
         return (pass: false, hashException.ErrorCode);
      }
      catch (CertHeaderVerificationException headerException)
      {
         Console.WriteLine("Cert Header verification failed with CertHeaderVerificationException: " + headerException.Message);
         return (pass: false, headerException.ErrorCode);
      }
      catch (FileVerificationException fileException)
      {
         Console.WriteLine("File verification failed with FileVerificationException: " + fileException.Message);
         return (pass: false, fileException.ErrorCode);
      }
      catch (Exception e)
      {
         // Catch clauses are tried in order, so this one only gets exceptions the earlier clauses
         // did not match, and it reports no error code.
         Console.WriteLine("File verification failed: " + e.Message);
         return (pass: false, null);
      }
   }
}
