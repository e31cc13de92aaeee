// Stand-in for the Revit API's external commands (Autodesk.Revit.UI, Autodesk.Revit.Attributes), the host
// program: the host creates the command and calls Execute when the user runs it.
using System.Collections.Generic;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual,
        ReadOnly
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class TransactionAttribute : System.Attribute
    {
        public TransactionAttribute(TransactionMode mode) { Mode = mode; }

        public TransactionMode Mode { get; }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }

    public class ElementSet : List<Autodesk.Revit.DB.Element>
    {
    }

    public class ExternalCommandData
    {
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }
}
