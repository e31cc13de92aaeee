using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace CyriZa.WorkshopDrawings.Assembly.Log
{
    public enum ReportItemType
    {
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// One entry of the assembly report: how serious it is, the element it is about, and what happened.
    /// </summary>
    public class ReportItem
    {
        public ReportItem(ReportItemType type, Element element, string message)
        {
            Type = type;
            Element = element;
            Message = message;
        }

        public ReportItemType Type { get; }
        public Element Element { get; }
        public string Message { get; }
    }

    /// <summary>
    /// Collects what went wrong while assemblies and their views were made, for the report shown at the end.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public static List<ReportItem> Items { get; } = new List<ReportItem>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            Items.Add(new ReportItem(type, element, message));
        }
    }
}
