using Autodesk.Revit.DB;

namespace CyriZa.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    /// <summary>
    /// An element of the host model, or of a linked model together with the link instance that places it.
    /// </summary>
    public class ElementOrLinkedElement
    {
        public ElementOrLinkedElement(Element element, Element? linkInstance = null)
        {
            Element = element;
            LinkInstance = linkInstance;
        }

        public Element Element { get; }
        public Element? LinkInstance { get; }
    }
}
