/*
 * Writes the Framing and FramingLayer values onto a Revit element's "Framing" and "Framing Layer"
 * parameters, then passes the element and the wood grade flag on to the inherited mark parameter
 * Apply.
 */
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Mark;

public class MarkParametersWithFramingLayer : MarkParameters
{
    public string? Framing { get; set; }
    public string FramingLayer { get; set; } = "";

    public MarkParametersWithFramingLayer() { }

    public void Apply(Element element, bool applyFmWoodGrade = false)
    {
        FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
        FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);

        base.Apply(element, applyFmWoodGrade);
    }
}
