using Autodesk.Revit.DB;

namespace CyriZa.ElementUtils
{
    /// <summary>
    /// An element, or none, with the id and name to show for it in a list.
    /// </summary>
    public class ElementAndIdAndName
    {
        public ElementAndIdAndName(Element? elem, ElementId id, string name)
        {
            Elem = elem;
            Id = id;
            Name = name;
        }

        public Element? Elem { get; }
        public ElementId Id { get; }
        public string Name { get; }
    }
}
