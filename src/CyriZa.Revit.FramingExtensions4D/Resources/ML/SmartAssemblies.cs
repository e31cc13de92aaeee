namespace CyriZa.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// Codes of the smart assemblies' captions, for SmartAssembliesML.GetString.
    /// </summary>
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
    }
}
