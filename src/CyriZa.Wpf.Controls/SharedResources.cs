using Ac.Mui;

namespace CyriZa.Wpf.Controls
{
    /// <summary>
    /// Texts that the controls share, read from this assembly's string table (Captions.resx).
    /// </summary>
    public static class SharedResources
    {
        /// <summary>
        /// The text for the key, or the key itself where the table lacks it.
        /// </summary>
        public static string GetResource(string key) =>
            Localization.GetString(typeof(SharedResources).Assembly, key, key);
    }
}
