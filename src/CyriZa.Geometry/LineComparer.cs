/*
 * Lets Revit lines be compared in hashed collections, deciding equality through LineUtils and
 * hashing the text of their endpoints.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace CyriZa.Geometry;

public class LineComparer : IEqualityComparer<Line>
{
    public bool Equals(Line x, Line y)
    {
        return LineUtils.AreLinesEqual(x, y);
    }

    public int GetHashCode(Line obj)
    {
        try
        {
            return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
        }
        catch
        {
        }

        // Reached only when reading an endpoint throws.
        return obj.GetHashCode();
    }
}
