using Autodesk.Revit.DB.Structure;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses;
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of the stud type ("enumStudType" + name in the string table). Steel framing names a
        /// nogging stud by its own caption ("enumStudTypeNoggingStudSteel"). Blank where the table has none.
        /// </summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType,
            StructuralMaterialType materialType, string tabTag)
        {
            var key = "enumStudType" + studType;
            if (materialType == StructuralMaterialType.Steel && studType == StudType.NoggingStud)
                key += "Steel";

            var caption = FramingLocalizationUtils.GetString(key, " ");
            return string.IsNullOrWhiteSpace(caption) ? "" : caption;
        }
    }
}
