/*
 * Provides an opening-curve validator that accepts every curve, null included, without examining
 * it.
 */
using Autodesk.Revit.DB;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator:IOpeningCurveValidator
    {

        public bool IsCurveValidForFrame(Curve c)
        {
            return true;
        }
    }
}
