using CyriZa.Revit.FramingExtensions4D.Classes.Utils;

namespace CyriZa.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// Captions of the smart assemblies, by the codes in SmartAssemblies.
    /// </summary>
    public static class SmartAssembliesML
    {
        public static string GetString(string mlCode, string defaultValue = "") =>
            FramingLocalizationUtils.GetString(mlCode, defaultValue);
    }
}
