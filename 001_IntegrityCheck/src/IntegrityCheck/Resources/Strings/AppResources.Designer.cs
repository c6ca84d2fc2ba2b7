namespace IntegrityCheck.Resources.Strings {
    using global::App.Navigation;
    
    
    /// <summary>
    ///   Internal class for resource lookup against a specific resource table determined by the type's name and namespace.
    ///   Unless otherwise specified, all lookups use the current thread's CultureInfo.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringLookup.Get("", 61172), typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AboutTitle {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 59956), resourceCulture);
            }
        }
        
        internal static string AcceptButton {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 59733), resourceCulture);
            }
        }
        
        internal static string StatusText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 62807), resourceCulture);
            }
        }
        
        internal static string ErrorText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 62974), resourceCulture);
            }
        }
        
        internal static string WarningText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 60534), resourceCulture);
            }
        }
        
        internal static string InfoText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 57474), resourceCulture);
            }
        }
        
        internal static string EULAInstructions {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 59596), resourceCulture);
            }
        }
        
        internal static string ExitButton {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 60218), resourceCulture);
            }
        }
        
        internal static string PromptText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 60059), resourceCulture);
            }
        }
        
        internal static string FileInputLabel {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 60916), resourceCulture);
            }
        }
        
        internal static string HomeTitle {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 59871), resourceCulture);
            }
        }
        
        internal static string LanguageLabel {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 63729), resourceCulture);
            }
        }
        
        internal static string LicenseAgreementTitle {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 63387), resourceCulture);
            }
        }
        
        internal static string LicensesButton {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 62352), resourceCulture);
            }
        }
        
        internal static string HeadingText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 59295), resourceCulture);
            }
        }
        
        internal static string ShowEveryTimeLabel {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 61544), resourceCulture);
            }
        }
        
        internal static string NoteText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 59989), resourceCulture);
            }
        }
        
        internal static string MessageText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 57888), resourceCulture);
            }
        }
        
        internal static string DescriptionText {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 63085), resourceCulture);
            }
        }
        
        internal static string VerifyButton {
            get {
                return ResourceManager.GetString(StringLookup.Get("", 59159), resourceCulture);
            }
        }
        
        internal static string TheCertificateIsNotAvailable {
            get {
                return ResourceManager.GetString("TheCertificateIsNotAvailable", resourceCulture);
            }
        }
        
        internal static string TheCertificateIsNotValid {
            get {
                return ResourceManager.GetString("TheCertificateIsNotValid", resourceCulture);
            }
        }
        
        internal static string HelpCertificate {
            get {
                return ResourceManager.GetString("HelpCertificate", resourceCulture);
            }
        }
    }
}
