/*
 * Holds one common set of theme resources plus a light and a dark set keyed by theme type, all
 * created by the constructor.
 */
using System.Collections.Generic;

namespace CyriZa.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        public IThemeResources? CommonResources { get; set; }
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

        /// <summary>
        /// Initializes available themes list with default theme resources.
        /// </summary>
        public AvailableThemeResources()
        {
            CommonResources = new CommonTheme();
            // Add throws on a duplicate key, so later code replacing the Light or Dark entry must
            // use the indexer.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
