namespace CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model
{
    /// <summary>
    /// Where elements lie relative to the view: on the face toward the viewer, on the back, or on a side.
    /// </summary>
    public enum DimensionElementsInViewPosition
    {
        FACE,
        BACK,
        SIDE,
        INSIDE
    }
}
