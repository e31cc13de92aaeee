namespace CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure
{
    /// <summary>
    /// Order in which dimension lines are placed around an element.
    /// </summary>
    public enum DimensionPositioningRules
    {
        Default,
        TopLeft,
        NoSort
    }
}
