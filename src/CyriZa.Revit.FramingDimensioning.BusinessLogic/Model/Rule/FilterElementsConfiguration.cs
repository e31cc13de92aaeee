namespace CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>
    /// Which point-based elements a rule dimensions: all of them, face-based ones only, or hosted ones only.
    /// </summary>
    public enum PointFaceOrHostBasedFilter
    {
        NONE,
        FACE,
        HOST
    }

    /// <summary>
    /// How a dimensioning rule filters the elements it takes.
    /// </summary>
    public class FilterElementsConfiguration
    {
        public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; }
    }
}
