using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    /// <summary>
    /// Categories whose elements smart details are placed on.
    /// </summary>
    public enum SelectCategory
    {
        StructuralFraming,
        Ducts,
        DuctFittings,
        Pipes,
        PipeFittings,
        FabricationDuctwork
    }

    public static class SelectCategoryExtensions
    {
        private static readonly Dictionary<SelectCategory, BuiltInCategory> Categories = new Dictionary<SelectCategory, BuiltInCategory>
        {
            [SelectCategory.StructuralFraming] = BuiltInCategory.OST_StructuralFraming,
            [SelectCategory.Ducts] = BuiltInCategory.OST_DuctCurves,
            [SelectCategory.DuctFittings] = BuiltInCategory.OST_DuctFitting,
            [SelectCategory.Pipes] = BuiltInCategory.OST_PipeCurves,
            [SelectCategory.PipeFittings] = BuiltInCategory.OST_PipeFitting,
            [SelectCategory.FabricationDuctwork] = BuiltInCategory.OST_FabricationDuctwork
        };

        /// <summary>
        /// The Revit categories whose detail types serve the category.
        /// </summary>
        public static List<BuiltInCategory> ToBuiltinCategories(this SelectCategory category) =>
            new List<BuiltInCategory> { Categories[category] };

        public static bool IsFitting(this SelectCategory category) =>
            category == SelectCategory.DuctFittings || category == SelectCategory.PipeFittings;
    }

    /// <summary>
    /// The two tools that share the details dialogs.
    /// </summary>
    public enum SmartDetailsToolType
    {
        SmartDetails,
        PointBasedDetails
    }

    public static class SmartDetailsToolTypeExtensions
    {
        public static bool IsSmartDetails(SmartDetailsToolType toolType) => toolType == SmartDetailsToolType.SmartDetails;
    }

    public static class SmartDetailsGlobalSettings
    {
        public static SmartDetailsToolType SmartDetailsToolType = SmartDetailsToolType.SmartDetails;
    }

    /// <summary>
    /// The document that the details dialogs work on.
    /// </summary>
    public static class DetailSettings
    {
        public static Document doc;
    }

    public static class SmartDetailSupportedCategories
    {
        /// <summary>
        /// Fittings that take a detail: elbows, tees, crosses and transitions.
        /// </summary>
        public static bool IsValidFittingPartType(PartType partType) =>
            partType == PartType.Elbow || partType == PartType.Tee || partType == PartType.Cross || partType == PartType.Transition;
    }
}
