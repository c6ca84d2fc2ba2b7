namespace IntegrityCheck.Models
{
    /// <summary>
    /// Defines supported languages in the application.
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// English (United States)
        /// </summary>
        EnglishUS,

        /// <summary>
        /// English (United Kingdom)
        /// </summary>
        EnglishGB,

        /// <summary>
        /// Chinese (Simplified)
        /// </summary>
        ChineseSimplified,

        /// <summary>
        /// Czech
        /// </summary>
        Czech,

        /// <summary>
        /// Danish
        /// </summary>
        Danish,

        /// <summary>
        /// German
        /// </summary>
        German,

        /// <summary>
        /// Spanish
        /// </summary>
        Spanish,

        /// <summary>
        /// Finnish
        /// </summary>
        Finnish,

        /// <summary>
        /// French
        /// </summary>
        French,

        /// <summary>
        /// Italian
        /// </summary>
        Italian,

        /// <summary>
        /// Japanese
        /// </summary>
        Japanese,

        /// <summary>
        /// Korean
        /// </summary>
        Korean,

        /// <summary>
        /// Norwegian
        /// </summary>
        Norwegian,

        /// <summary>
        /// Dutch
        /// </summary>
        Dutch,

        /// <summary>
        /// Polish
        /// </summary>
        Polish,

        /// <summary>
        /// Portuguese
        /// </summary>
        Portuguese,

        /// <summary>
        /// Swedish
        /// </summary>
        Swedish
    }
}
