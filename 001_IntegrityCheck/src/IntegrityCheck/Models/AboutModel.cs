using System.ComponentModel;
using IntegrityCheck.Resources.Strings;
using System.Runtime.CompilerServices;

namespace IntegrityCheck.Models;

class AboutModel : INotifyPropertyChanged
{
    #region Private

    const string AppLanguageKey = "AppLanguage";
    Language _Language;
    #endregion

    #region Public
    public List<string> LanguageList => new()
    {
        BelnoVik.BOMServices_LanguageSettingsText_Language_DefaultUSE,
        BelnoVik.BOMServices_LanguageSettingsText_Language_ENGGBR,
        BelnoVik.BOMServices_LanguageSettingsText_Language_SIMCHR,
        BelnoVik.BOMServices_LanguageSettingsText_Language_CSY,
        BelnoVik.BOMServices_LanguageSettingsText_Language_DKN,
        BelnoVik.BOMServices_LanguageSettingsText_Language_DEU,
        BelnoVik.BOMServices_LanguageSettingsText_Language_ESN,
        BelnoVik.BOMServices_LanguageSettingsText_Language_FIN,
        BelnoVik.BOMServices_LanguageSettingsText_Language_FRA,
        BelnoVik.BOMServices_LanguageSettingsText_Language_ITA,
        BelnoVik.BOMServices_LanguageSettingsText_Language_JPN,
        BelnoVik.BOMServices_LanguageSettingsText_Language_KOR,
        BelnoVik.BOMServices_LanguageSettingsText_Language_NOR,
        BelnoVik.BOMServices_LanguageSettingsText_Language_NLL,
        BelnoVik.BOMServices_LanguageSettingsText_Language_PLK,
        BelnoVik.BOMServices_LanguageSettingsText_Language_PTG,
        BelnoVik.BOMServices_LanguageSettingsText_Language_SVE,
    };

    public AboutModel()
    {
        LoadLanguage();
    }
    public static string AppName { get => AppInfo.Name; }
    public static string AppVersion { get => AppInfo.VersionString; }
    public static string ExtraInfo { get => AppInfo.BuildString; }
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
            if (_Language == value)
                return;

            _Language = value;
            OnPropertyChanged();
            ChangedLanguage();
        }
    }
    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? name = null) =>
        PropertyChanged?.Invoke(this, new(name));
    #endregion

    #region Functions

    private void LoadLanguage()
    {
        string language = Preferences.Get(AppLanguageKey, BelnoVik.BOMServices_LanguageSettingsText_Language_DefaultUSE);

        _Language = language switch
        {
            BelnoVik.BOMServices_LanguageSettingsText_Language_DefaultUSE => Language.EnglishUS,
            BelnoVik.BOMServices_LanguageSettingsText_Language_ENGGBR => Language.EnglishGB,
            BelnoVik.BOMServices_LanguageSettingsText_Language_SIMCHR => Language.ChineseSimplified,
            BelnoVik.BOMServices_LanguageSettingsText_Language_CSY => Language.Czech,
            BelnoVik.BOMServices_LanguageSettingsText_Language_DKN => Language.Danish,
            BelnoVik.BOMServices_LanguageSettingsText_Language_DEU => Language.German,
            BelnoVik.BOMServices_LanguageSettingsText_Language_ESN => Language.Spanish,
            BelnoVik.BOMServices_LanguageSettingsText_Language_FIN => Language.Finnish,
            BelnoVik.BOMServices_LanguageSettingsText_Language_FRA => Language.French,
            BelnoVik.BOMServices_LanguageSettingsText_Language_ITA => Language.Italian,
            BelnoVik.BOMServices_LanguageSettingsText_Language_JPN => Language.Japanese,
            BelnoVik.BOMServices_LanguageSettingsText_Language_KOR => Language.Korean,
            BelnoVik.BOMServices_LanguageSettingsText_Language_NOR => Language.Norwegian,
            BelnoVik.BOMServices_LanguageSettingsText_Language_NLL => Language.Dutch,
            BelnoVik.BOMServices_LanguageSettingsText_Language_PLK => Language.Polish,
            BelnoVik.BOMServices_LanguageSettingsText_Language_PTG => Language.Portuguese,
            BelnoVik.BOMServices_LanguageSettingsText_Language_SVE => Language.Swedish,
            _ => Language.EnglishUS,
        };

    }
    public int LanguageCtrlSelectedIndex
    {
        get => (int)SelectedLanguage;
        set => SelectedLanguage = (Language)value;
    }

    private void ChangedLanguage()
    {
        string langStr = SelectedLanguage switch
        {
            Language.EnglishUS => BelnoVik.BOMServices_LanguageSettingsText_Language_DefaultUSE,
            Language.EnglishGB => BelnoVik.BOMServices_LanguageSettingsText_Language_ENGGBR,
            Language.ChineseSimplified => BelnoVik.BOMServices_LanguageSettingsText_Language_SIMCHR,
            Language.Czech => BelnoVik.BOMServices_LanguageSettingsText_Language_CSY,
            Language.Danish => BelnoVik.BOMServices_LanguageSettingsText_Language_DKN,
            Language.German => BelnoVik.BOMServices_LanguageSettingsText_Language_DEU,
            Language.Spanish => BelnoVik.BOMServices_LanguageSettingsText_Language_ESN,
            Language.Finnish => BelnoVik.BOMServices_LanguageSettingsText_Language_FIN,
            Language.French => BelnoVik.BOMServices_LanguageSettingsText_Language_FRA,
            Language.Italian => BelnoVik.BOMServices_LanguageSettingsText_Language_ITA,
            Language.Japanese => BelnoVik.BOMServices_LanguageSettingsText_Language_JPN,
            Language.Korean => BelnoVik.BOMServices_LanguageSettingsText_Language_KOR,
            Language.Norwegian => BelnoVik.BOMServices_LanguageSettingsText_Language_NOR,
            Language.Dutch => BelnoVik.BOMServices_LanguageSettingsText_Language_NLL,
            Language.Polish => BelnoVik.BOMServices_LanguageSettingsText_Language_PLK,
            Language.Portuguese => BelnoVik.BOMServices_LanguageSettingsText_Language_PTG,
            Language.Swedish => BelnoVik.BOMServices_LanguageSettingsText_Language_SVE,
            _ => BelnoVik.BOMServices_LanguageSettingsText_Language_DefaultUSE,
        };
        Preferences.Set(AppLanguageKey, langStr);

        var culture = new System.Globalization.CultureInfo(langStr);
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;
        Application.Current!.MainPage = new AppShell();
    }
}
#endregion
