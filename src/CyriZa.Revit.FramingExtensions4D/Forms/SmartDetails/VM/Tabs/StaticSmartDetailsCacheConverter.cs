/*
 * Turns a bound category value into the list of family types a user can pick, for use as a one-way
 * WPF multi-binding converter. Convert reads the first binding value as a SelectCategory and
 * checks the global smart details tool type. It then builds the list with either the line/point
 * rules or the point-only rules. Both lists come from SmartDetailsCacheController for the current
 * DetailSettings document. Each list starts with a "None" entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows.Markup;
using CyriZa.ElementUtils;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using Autodesk.Revit.DB;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class StaticSmartDetailsCacheConverter : MarkupExtension, IMultiValueConverter
    {
        /// <summary>
        /// Only values[0] is used. Any other binding values are ignored.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or empty values array, or a null first value, throws here. The catch turns
            // that into a null result.
            try
            {
                // Enum.TryParse also accepts numeric text. For example, "2" parses to the member
                // with value 2 even if no name matches. Unparsable text falls through to null.
                if (
                    Enum.TryParse<SelectCategory>(values[0].ToString(),
                        out var result))
                {
                    // The global tool type picks the filter. Smart details accept both work-plane
                    // and curve based families, and other tools accept point-based rules only.
                    if (SmartDetailsToolTypeExtensions.IsSmartDetails(SmartDetailsGlobalSettings.SmartDetailsToolType))
                    {
                        return GetValidTypes(result);
                    }
                    else
                    {
                        return GetPointBasedTypes(result);
                    }
                }
            }
            catch
            {
                //ignore
            }

            return null;
        }

        /// <summary>
        /// Keeps the types that can be placed as either point-based or line-based details.
        /// </summary>
        private List<ElementAndIdAndName> GetValidTypes(SelectCategory selectedCategory)
        {
            var elementAndIdAndNames = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc, 
                selectedCategory.ToBuiltinCategories(), true);

            // The first entry has a null element, InvalidElementId and the localized "cNone" text,
            // so the user can pick no type.
            List<ElementAndIdAndName> additionalItems = new List<ElementAndIdAndName>()
            {
                new ElementAndIdAndName(null, ElementId.InvalidElementId, Ac.Mui.Localization.GetString("cNone"))
            };
            // An element that is not a FamilySymbol, or has no Family, compares null against the
            // enum and is dropped.
            additionalItems.AddRange(elementAndIdAndNames
                .Where(fs => (fs.Elem as FamilySymbol)?.Family?.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased || 
                             (fs.Elem as FamilySymbol)?.Family?.FamilyPlacementType == FamilyPlacementType.CurveBased ));
            return additionalItems;
        }
        /// <summary>
        /// Keeps types that suit point placement, with rules that depend on the category.
        /// </summary>
        private List<ElementAndIdAndName> GetPointBasedTypes(SelectCategory selectedCategory)
        {
            var elementAndIdAndNames = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc,
                selectedCategory.ToBuiltinCategories(), true);
            // By default only WorkPlaneBased families pass.
            Func<ElementAndIdAndName, bool> fPlacementFilter = 
                (ElementAndIdAndName fs) => {
                    return (fs.Elem as FamilySymbol)?.Family?.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased;
                };
            // For FabricationDuctwork every cached element passes, whatever its placement type.
            if (selectedCategory == SelectCategory.FabricationDuctwork)
            {
                fPlacementFilter = (ElementAndIdAndName fs) => true; 
            }
            // The fitting check runs last. If a category also matched the FabricationDuctwork
            // case, this filter replaces that one.
            if (selectedCategory.IsFitting())
            {
                fPlacementFilter = (ElementAndIdAndName fs) =>
                {
                    // The && short-circuits, so GetPartType is only called once the placement test
                    // has shown Elem is a FamilySymbol.
                    return (fs.Elem as FamilySymbol)?.Family?.FamilyPlacementType ==
                           FamilyPlacementType.OneLevelBased &&
                           SmartDetailSupportedCategories.IsValidFittingPartType(
                               (fs.Elem as FamilySymbol).GetPartType());
                };
            }

            // The same "None" entry comes first here, as in GetValidTypes.
            List<ElementAndIdAndName> additionalItems = new List<ElementAndIdAndName>()
            {
                new ElementAndIdAndName(null, ElementId.InvalidElementId, Ac.Mui.Localization.GetString("cNone"))
            };
            additionalItems.AddRange(elementAndIdAndNames.Where(fPlacementFilter));
            return additionalItems;
        }

        /// <summary>
        /// Maps a type's family placement to a detail placement: CurveBased gives LineBased and
        /// WorkPlaneBased gives PointBased. A null type, a non-FamilySymbol or any other placement
        /// returns Undefined.
        /// </summary>
        public static DetailPlacementType GetDetailPlacementType(ElementType fs)
        {
            if ((fs as FamilySymbol)?.Family?.FamilyPlacementType == FamilyPlacementType.CurveBased)
            {
                return DetailPlacementType.LineBased;
            }
            else if ((fs as FamilySymbol)?.Family?.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased)
            {
                return DetailPlacementType.PointBased;
            }

            return DetailPlacementType.Undefined;
        }

        /// <summary>
        /// The converter works one way only. Returning null means no values are pushed back to the
        /// sources.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
           return null;
        }
        
        /// <summary>
        /// Returning this lets XAML use the converter inline as a markup extension, without
        /// declaring a separate resource.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
