/*
 * Backs a settings and about view with the app's name, version and build from AppInfo, a fixed
 * list of culture names, and the current language choice. The constructor reads the saved culture
 * name from Preferences and maps it to a Language value. Setting SelectedLanguage, directly or
 * through the index property, raises PropertyChanged, saves the matching culture name, switches
 * the current thread's culture and UI culture, and replaces the main page with a new AppShell so
 * the UI is rebuilt in that language.
 */
using System.ComponentModel;
using IntegrityCheck.Resources.Strings;
using System.Runtime.CompilerServices;

namespace IntegrityCheck.Models;

class AboutModel : INotifyPropertyChanged
{
    #region Private

    /// <summary>
    /// Preferences key for the chosen culture name; LoadLanguage reads it and ChangedLanguage
    /// writes it.
    /// </summary>
    const string AppLanguageKey = "AppLanguage";
    /// <summary>
    /// Backing field that LoadLanguage assigns directly, so loading never raises PropertyChanged or
    /// runs ChangedLanguage.
    /// </summary>
    Language _Language;
    #endregion

    #region Public
    /// <summary>
    /// Expression-bodied, so every read builds a new list; a control bound to it gets a fresh
    /// instance each time.
    /// </summary>
    public List<string> LanguageList => new()
    {
        CultureNames.BOMServices_LanguageSettingsText_Language_DefaultUSE,
        CultureNames.BOMServices_LanguageSettingsText_Language_ENGGBR,
        CultureNames.BOMServices_LanguageSettingsText_Language_SIMCHR,
        CultureNames.BOMServices_LanguageSettingsText_Language_CSY,
        CultureNames.BOMServices_LanguageSettingsText_Language_DKN,
        CultureNames.BOMServices_LanguageSettingsText_Language_DEU,
        CultureNames.BOMServices_LanguageSettingsText_Language_ESN,
        CultureNames.BOMServices_LanguageSettingsText_Language_FIN,
        CultureNames.BOMServices_LanguageSettingsText_Language_FRA,
        CultureNames.BOMServices_LanguageSettingsText_Language_ITA,
        CultureNames.BOMServices_LanguageSettingsText_Language_JPN,
        CultureNames.BOMServices_LanguageSettingsText_Language_KOR,
        CultureNames.BOMServices_LanguageSettingsText_Language_NOR,
        CultureNames.BOMServices_LanguageSettingsText_Language_NLL,
        CultureNames.BOMServices_LanguageSettingsText_Language_PLK,
        CultureNames.BOMServices_LanguageSettingsText_Language_PTG,
        CultureNames.BOMServices_LanguageSettingsText_Language_SVE,
    };

    public AboutModel()
    {
        // Only the field is set here, so creating the model neither saves the preference nor
        // replaces the main page.
        LoadLanguage();
    }
    public static string AppName { get => AppInfo.Name; }
    public static string AppVersion { get => AppInfo.VersionString; }
    public static string ExtraInfo { get => AppInfo.BuildString; }
    /// <summary>
    /// The verbatim string keeps its source line breaks, giving three lines of "label: value" text.
    /// </summary>
    public string AllInfo
    {
        get
        {
            return $@"AppName: {AppName}
AppVersion: {AppVersion}
AppBuild: {ExtraInfo}";
        }
    }
    public Language SelectedLanguage
    {
        get => _Language;
        set
        {
            // Without this check, re-selecting the current language, or a control echoing the
            // value back, would save the preference again and rebuild the whole shell.
            if (_Language == value)
                return;

            _Language = value;
            OnPropertyChanged();
            // PropertyChanged fires before the language switch, so listeners see the new value
            // before the main page is replaced.
            ChangedLanguage();
        }
    }
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the calling property's name, so the setter above raises
    /// "SelectedLanguage"; LanguageCtrlSelectedIndex raises no notification of its own.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string? name = null) =>
        PropertyChanged?.Invoke(this, new(name));
    #endregion

    #region Functions

    private void LoadLanguage()
    {
        // With nothing saved yet, the default culture name applies, which maps to EnglishUS below.
        string language = Preferences.Get(AppLanguageKey, CultureNames.BOMServices_LanguageSettingsText_Language_DefaultUSE);

        // Any stored string that matches no entry, such as one from an older list, falls back to
        // EnglishUS.
        _Language = language switch
        {
            CultureNames.BOMServices_LanguageSettingsText_Language_DefaultUSE => Language.EnglishUS,
            CultureNames.BOMServices_LanguageSettingsText_Language_ENGGBR => Language.EnglishGB,
            CultureNames.BOMServices_LanguageSettingsText_Language_SIMCHR => Language.ChineseSimplified,
            CultureNames.BOMServices_LanguageSettingsText_Language_CSY => Language.Czech,
            CultureNames.BOMServices_LanguageSettingsText_Language_DKN => Language.Danish,
            CultureNames.BOMServices_LanguageSettingsText_Language_DEU => Language.German,
            CultureNames.BOMServices_LanguageSettingsText_Language_ESN => Language.Spanish,
            CultureNames.BOMServices_LanguageSettingsText_Language_FIN => Language.Finnish,
            CultureNames.BOMServices_LanguageSettingsText_Language_FRA => Language.French,
            CultureNames.BOMServices_LanguageSettingsText_Language_ITA => Language.Italian,
            CultureNames.BOMServices_LanguageSettingsText_Language_JPN => Language.Japanese,
            CultureNames.BOMServices_LanguageSettingsText_Language_KOR => Language.Korean,
            CultureNames.BOMServices_LanguageSettingsText_Language_NOR => Language.Norwegian,
            CultureNames.BOMServices_LanguageSettingsText_Language_NLL => Language.Dutch,
            CultureNames.BOMServices_LanguageSettingsText_Language_PLK => Language.Polish,
            CultureNames.BOMServices_LanguageSettingsText_Language_PTG => Language.Portuguese,
            CultureNames.BOMServices_LanguageSettingsText_Language_SVE => Language.Swedish,
            _ => Language.EnglishUS,
        };

    }
    /// <summary>
    /// The index is the enum's numeric value, so position i in a control bound to LanguageList
    /// selects the member whose value is i; LanguageList and the enum must be kept in the same
    /// order.
    /// </summary>
    public int LanguageCtrlSelectedIndex
    {
        get => (int)SelectedLanguage;
        set => SelectedLanguage = (Language)value;
    }

    private void ChangedLanguage()
    {
        // Reverse of the LoadLanguage mapping; a value with no named member, for example from
        // casting an out-of-range index, falls back to the default culture name.
        string langStr = SelectedLanguage switch
        {
            Language.EnglishUS => CultureNames.BOMServices_LanguageSettingsText_Language_DefaultUSE,
            Language.EnglishGB => CultureNames.BOMServices_LanguageSettingsText_Language_ENGGBR,
            Language.ChineseSimplified => CultureNames.BOMServices_LanguageSettingsText_Language_SIMCHR,
            Language.Czech => CultureNames.BOMServices_LanguageSettingsText_Language_CSY,
            Language.Danish => CultureNames.BOMServices_LanguageSettingsText_Language_DKN,
            Language.German => CultureNames.BOMServices_LanguageSettingsText_Language_DEU,
            Language.Spanish => CultureNames.BOMServices_LanguageSettingsText_Language_ESN,
            Language.Finnish => CultureNames.BOMServices_LanguageSettingsText_Language_FIN,
            Language.French => CultureNames.BOMServices_LanguageSettingsText_Language_FRA,
            Language.Italian => CultureNames.BOMServices_LanguageSettingsText_Language_ITA,
            Language.Japanese => CultureNames.BOMServices_LanguageSettingsText_Language_JPN,
            Language.Korean => CultureNames.BOMServices_LanguageSettingsText_Language_KOR,
            Language.Norwegian => CultureNames.BOMServices_LanguageSettingsText_Language_NOR,
            Language.Dutch => CultureNames.BOMServices_LanguageSettingsText_Language_NLL,
            Language.Polish => CultureNames.BOMServices_LanguageSettingsText_Language_PLK,
            Language.Portuguese => CultureNames.BOMServices_LanguageSettingsText_Language_PTG,
            Language.Swedish => CultureNames.BOMServices_LanguageSettingsText_Language_SVE,
            _ => CultureNames.BOMServices_LanguageSettingsText_Language_DefaultUSE,
        };
        // Saved before the switch, so the next AboutModel created by the rebuilt shell reads the
        // new choice in LoadLanguage.
        Preferences.Set(AppLanguageKey, langStr);

        // The CultureInfo constructor throws for names it does not recognise, so every entry in
        // CultureNames must be a valid culture name.
        var culture = new System.Globalization.CultureInfo(langStr);
        // CurrentCulture governs number and date formatting, while CurrentUICulture governs which
        // resource strings are looked up.
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;
        // Pages already built keep the strings they resolved earlier, so a new AppShell is needed
        // for them to appear in the new language; Application.Current is assumed to be non-null
        // here.
        Application.Current!.MainPage = new AppShell();
    }
}
#endregion
