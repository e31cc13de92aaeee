// Stand-in for the Revit API's user interface (Autodesk.Revit.UI), the host program: a dialog is not drawn,
// it is kept in TaskDialog.Shown for the host to read back.
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    public enum TaskDialogResult
    {
        None,
        Close
    }

    public class TaskDialog
    {
        public static List<string> Shown { get; } = new List<string>();

        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Shown.Add(title + ": " + mainInstruction);
            return TaskDialogResult.Close;
        }
    }

    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}
