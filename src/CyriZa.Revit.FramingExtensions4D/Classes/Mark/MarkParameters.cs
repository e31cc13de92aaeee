using Autodesk.Revit.DB;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The marking values written onto a framing member.
    /// </summary>
    public class MarkParameters
    {
        public string Mark { get; set; } = "";
        public string WoodGrade { get; set; } = "";

        /// <summary>
        /// Writes the mark, and the wood grade into "FM Wood Grade" when asked.
        /// </summary>
        public void Apply(Element element, bool applyFmWoodGrade)
        {
            FramingParameterUtils.SetParameterValue(element, "Mark", Mark);
            if (applyFmWoodGrade)
                FramingParameterUtils.SetParameterValue(element, "FM Wood Grade", WoodGrade);
        }
    }
}
