namespace CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    /// <summary>
    /// Kinds of items that dimensioning can measure.
    /// </summary>
    public enum DimensionableItemType
    {
        /// <summary>
        /// Values count up from 0 in this order, so inserting a member renumbers every later one.
        /// </summary>
        MainElement,
        HiddenFramingElement,
        OpeningsOnWallAndFloor,
        HorizontalHolesInStructuralFraming,
        Tendons,
        SurfaceCutout,
        NonStandard,
        NonStandardCut,
        ParametricCut,
        AssemblyCut,
        RoundBend,
        WorkShopBending
    }
}
