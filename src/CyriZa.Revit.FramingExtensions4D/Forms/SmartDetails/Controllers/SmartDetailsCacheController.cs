using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using CyriZa.ElementUtils;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers
{
    /// <summary>
    /// Keeps the element types of a document by category, so the dialogs need not collect them again.
    /// </summary>
    public static class SmartDetailsCacheController
    {
        private static readonly Dictionary<(Document, string), List<ElementAndIdAndName>> Cache = new Dictionary<(Document, string), List<ElementAndIdAndName>>();

        /// <summary>
        /// Every element type of the categories in the document; with useCache a list collected before is
        /// handed back.
        /// </summary>
        public static List<ElementAndIdAndName> GetNonFilteredElementsByCategory(Document doc, List<BuiltInCategory> categories, bool useCache)
        {
            var key = (doc, string.Join(",", categories));
            if (useCache && Cache.TryGetValue(key, out var cached))
                return cached;

            var types = new FilteredElementCollector(doc).WherePasses(new ElementMulticategoryFilter(categories)).WhereElementIsElementType()
                .Select(e => new ElementAndIdAndName(e, e.Id, e.Name)).ToList();
            Cache[key] = types;
            return types;
        }
    }
}
