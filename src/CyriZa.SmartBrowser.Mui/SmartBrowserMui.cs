using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ac.Mui;

namespace CyriZa.SmartBrowser.Mui
{
    /// <summary>
    /// Every member forwards to Localization, so the class only fixes which assembly's resources
    /// are used and holds no state.
    /// </summary>
    [SuppressMessage("Minor Code Smell", "S1694", Justification = "This is expanded in all projects.")]
    public static class SmartBrowserMui
    {
        /// <summary>
        /// Returns a localized string from the resource strings file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "") =>
            Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);

        /// <summary>
        /// Returns a localized string with arguments from the resource strings file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string name, object[] arguments) =>
            Localization.GetString(Assembly.GetExecutingAssembly(), name, arguments);

        /// <summary>
        /// Captions are looked up by Localization from the container alone; no assembly is passed
        /// here.
        /// </summary>
        public static void SetControlsText(System.Windows.Forms.Control container) =>
            Localization.SetControlsText(container);
    }
}
