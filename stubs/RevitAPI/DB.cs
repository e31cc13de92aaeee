// Stand-in for the Revit API (Autodesk.Revit.DB), the host program: only the members that the parts call.
// It keeps the state that its callers read back and models no geometry beyond the points of a line.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source) =>
            Math.Abs(X - source.X) < 1e-9 && Math.Abs(Y - source.Y) < 1e-9 && Math.Abs(Z - source.Z) < 1e-9;

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
    }

    public abstract class Curve
    {
        protected readonly XYZ[] EndPoints;

        protected Curve(XYZ start, XYZ end) { EndPoints = new[] { start, end }; }

        public XYZ GetEndPoint(int index) => EndPoints[index];
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end) { }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);
    }

    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString(CultureInfo.InvariantCulture);
    }

    public class Element
    {
        public Element(ElementId id) { Id = id; }

        public ElementId Id { get; }
        public virtual string Name { get; set; } = "";
    }

    public class ElementType : Element
    {
        public ElementType(ElementId id) : base(id) { }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(ElementId id) : base(id) { }
    }

    public class Dimension : Element
    {
        public Dimension(ElementId id) : base(id) { }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(ElementId id) : base(id) { }
    }
}
