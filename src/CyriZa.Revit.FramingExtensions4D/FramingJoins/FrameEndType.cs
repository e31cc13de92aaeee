namespace CyriZa.Revit.FramingExtensions4D.FramingJoins
{
    /// <summary>
    /// How the ends of framing members meet at a join.
    /// </summary>
    public enum FrameEndType
    {
        _0Y2X
    }
}
