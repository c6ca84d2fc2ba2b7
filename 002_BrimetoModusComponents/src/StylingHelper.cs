/*
 * Holds shared colors as static settable properties, so any assignment changes what every later
 * reader sees.
 */
using Microsoft.Maui.Graphics;

namespace Brimeto.Modus.Components
{
    public  class StylingHelper
    {
        /// <summary>
        /// A six-digit hex string yields a fully opaque color.
        /// </summary>
        public static Color PrimaryColor { get; set; } = Color.FromArgb("#0063a3");
        public static Color MenuStackBackgroundColor { get; set; } = Color.FromArgb("#F5F6F7");
        public static Color ImageButtonBortderColor { get; set; } = Color.FromArgb("#4C8EBC");
    }
}
