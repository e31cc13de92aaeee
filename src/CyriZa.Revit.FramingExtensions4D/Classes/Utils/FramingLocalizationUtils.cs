using System.Reflection;
using System.Runtime.CompilerServices;
using Ac.Mui;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The caption from this assembly's string table; the default, or the key where none is given, when the
        /// table lacks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "") =>
            Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
    }
}
