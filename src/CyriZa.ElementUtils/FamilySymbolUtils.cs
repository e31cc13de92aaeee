using Autodesk.Revit.DB;

namespace CyriZa.ElementUtils
{
    public static class FamilySymbolUtils
    {
        /// <summary>
        /// The part type of the symbol's family, as the family's part type parameter holds it; Undefined where the
        /// family has none.
        /// </summary>
        public static PartType GetPartType(this FamilySymbol familySymbol)
        {
            var parameter = familySymbol.Family?.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE);
            return parameter == null ? PartType.Undefined : (PartType)parameter.AsInteger();
        }
    }
}
