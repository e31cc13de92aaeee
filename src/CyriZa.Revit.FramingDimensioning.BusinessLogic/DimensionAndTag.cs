/*
 * Holds a Revit Dimension and an IndependentTag together as one settable pair.
 */
using Autodesk.Revit.DB;

namespace CyriZa.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Dimension? Dimension { get; set; }
        public IndependentTag? Tag { get; set; }

        /// <summary>
        /// Both arguments are required here, but the properties may later be set to null.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }
    }
}
