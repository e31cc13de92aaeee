namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    /// <summary>
    /// How a detail family is placed: along a line, at a point, or neither.
    /// </summary>
    public enum DetailPlacementType
    {
        Undefined,
        LineBased,
        PointBased
    }
}
