/*
 * Maps each language the app offers to a .NET culture name, one compile-time constant per
 * language, for code that stores a choice and builds a CultureInfo from it.
 */
namespace IntegrityCheck.Resources.Strings
{
    /// <summary>
    /// The culture names of the languages the app offers; AboutModel stores them and builds cultures from them.
    /// </summary>
    internal static class CultureNames
    {
        /// <summary>
        /// Every value uses the language-region form that CultureInfo accepts, so a misspelt name
        /// would fail only when a culture is built from it.
        /// </summary>
        public const string BOMServices_LanguageSettingsText_Language_DefaultUSE = "en-US";
        public const string BOMServices_LanguageSettingsText_Language_ENGGBR = "en-GB";
        public const string BOMServices_LanguageSettingsText_Language_SIMCHR = "zh-CN";
        public const string BOMServices_LanguageSettingsText_Language_CSY = "cs-CZ";
        public const string BOMServices_LanguageSettingsText_Language_DKN = "da-DK";
        /// <summary>
        /// AppFlowTests selects picker index 5 and expects de-DE, which is the sixth constant in
        /// declaration order, so reordering these can break that test.
        /// </summary>
        public const string BOMServices_LanguageSettingsText_Language_DEU = "de-DE";
        public const string BOMServices_LanguageSettingsText_Language_ESN = "es-ES";
        public const string BOMServices_LanguageSettingsText_Language_FIN = "fi-FI";
        public const string BOMServices_LanguageSettingsText_Language_FRA = "fr-FR";
        public const string BOMServices_LanguageSettingsText_Language_ITA = "it-IT";
        public const string BOMServices_LanguageSettingsText_Language_JPN = "ja-JP";
        public const string BOMServices_LanguageSettingsText_Language_KOR = "ko-KR";
        /// <summary>
        /// nb-NO is the Norwegian Bokmål culture name; plain "no-NO" is a different, older form.
        /// </summary>
        public const string BOMServices_LanguageSettingsText_Language_NOR = "nb-NO";
        public const string BOMServices_LanguageSettingsText_Language_NLL = "nl-NL";
        public const string BOMServices_LanguageSettingsText_Language_PLK = "pl-PL";
        /// <summary>
        /// pt-PT is Portugal's culture, not Brazil's pt-BR.
        /// </summary>
        public const string BOMServices_LanguageSettingsText_Language_PTG = "pt-PT";
        public const string BOMServices_LanguageSettingsText_Language_SVE = "sv-SE";
    }
}
