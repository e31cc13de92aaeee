// Stand-in for the Revit API (Autodesk.Revit.DB), the host program: only the members that the parts call.
// It keeps the state that its callers read back and models no geometry beyond the points of a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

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

        /// <summary>
        /// Unlike Revit, whose Line.CreateBound throws when the two points are closer than its
        /// short-curve tolerance, this stub builds a line from any pair of points, equal ones
        /// included.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);
    }

    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }

        public static ElementId InvalidElementId { get; } = new ElementId(-1);

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString(CultureInfo.InvariantCulture);
    }

    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_StructuralFraming = -2001320,
        OST_DuctCurves = -2008000,
        OST_DuctFitting = -2008010,
        OST_PipeCurves = -2008044,
        OST_PipeFitting = -2008049,
        OST_FabricationDuctwork = -2008193
    }

    public enum BuiltInParameter
    {
        FAMILY_CONTENT_PART_TYPE
    }

    public class Category
    {
        public Category(BuiltInCategory builtInCategory) { BuiltInCategory = builtInCategory; }

        public BuiltInCategory BuiltInCategory { get; }
    }

    /// <summary>A value of an element; the host decides which parameters an element has.</summary>
    public class Parameter
    {
        private object _value;

        public bool IsReadOnly { get; set; }

        public bool Set(string value) { if (IsReadOnly) return false; _value = value; return true; }
        public bool Set(int value) { if (IsReadOnly) return false; _value = value; return true; }
        public string AsString() => _value as string;
        public int AsInteger() => _value is int i ? i : 0;
    }

    public class Element
    {
        private readonly Dictionary<string, Parameter> _parameters = new Dictionary<string, Parameter>();

        public Element(ElementId id) { Id = id; }

        public ElementId Id { get; }
        public Document Document { get; internal set; }
        public Category Category { get; set; }
        public virtual string Name { get; set; } = "";

        /// <summary>The host's side: gives the element a parameter of that name.</summary>
        public Parameter AddParameter(string name) => _parameters[name] = new Parameter();

        public Parameter LookupParameter(string name) => _parameters.TryGetValue(name, out var p) ? p : null;

        public Parameter get_Parameter(BuiltInParameter parameterId) => LookupParameter(parameterId.ToString());
    }

    public class ElementType : Element
    {
        public ElementType(ElementId id) : base(id) { }

        /// <summary>The host renders a preview; here it is a blank image of the size asked for.</summary>
        public System.Drawing.Bitmap GetPreviewImage(System.Drawing.Size size) => new System.Drawing.Bitmap(size.Width, size.Height);
    }

    public enum FamilyPlacementType
    {
        OneLevelBased,
        OneLevelBasedHosted,
        TwoLevelsBased,
        ViewBased,
        WorkPlaneBased,
        CurveBased,
        CurveBasedDetail,
        Adaptive,
        Invalid
    }

    public enum PartType
    {
        Undefined,
        Normal,
        Elbow,
        Tee,
        Cross,
        Transition,
        Cap
    }

    public class Family : Element
    {
        public Family(ElementId id) : base(id) { }

        public FamilyPlacementType FamilyPlacementType { get; set; }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(ElementId id) : base(id) { }

        public Family Family { get; set; }
    }

    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(ElementId id) : base(id) { }
    }

    public enum WallKind
    {
        Unknown = -1,
        Basic,
        Curtain,
        Stacked
    }

    public class WallType : HostObjAttributes
    {
        public WallType(ElementId id) : base(id) { }

        public WallKind Kind { get; set; }
    }

    public class View : Element
    {
        public View(ElementId id) : base(id) { }

        /// <summary>Like the host, refuses a name that another view of the same document holds.</summary>
        public override string Name
        {
            get => base.Name;
            set
            {
                if (Document != null && Document.Elements.Any(e => e is View && e != this && e.Name == value))
                    throw new ArgumentException("The name \"" + value + "\" is already in use.");
                base.Name = value;
            }
        }
    }

    public class Dimension : Element
    {
        public Dimension(ElementId id) : base(id) { }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(ElementId id) : base(id) { }
    }

    public class Document
    {
        internal List<Element> Elements { get; } = new List<Element>();

        /// <summary>The host's side: puts the element into this document.</summary>
        public T Add<T>(T element) where T : Element
        {
            element.Document = this;
            Elements.Add(element);
            return element;
        }
    }

    public class ElementMulticategoryFilter
    {
        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories) { Categories = categories; }

        internal ICollection<BuiltInCategory> Categories { get; }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        /// <summary>
        /// Unlike Revit, which throws when a collector with no filter applied is enumerated, this
        /// stub starts from every element of the document and can be enumerated at once. Each Where
        /// call narrows the same instance and returns it.
        /// </summary>
        public FilteredElementCollector(Document document) { _elements = document.Elements; }

        public FilteredElementCollector WherePasses(ElementMulticategoryFilter filter)
        {
            _elements = _elements.Where(e => e.Category != null && filter.Categories.Contains(e.Category.BuiltInCategory));
            return this;
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            _elements = _elements.Where(e => e is ElementType);
            return this;
        }

        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
