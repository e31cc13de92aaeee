using Autodesk.Revit.DB;

namespace CyriZa.ElementUtils
{
    public static class ViewUtils
    {
        public static string GetViewName(this View view) => view.Name;

        /// <summary>
        /// Throws, as Revit does, when another view of the document holds the name.
        /// </summary>
        public static void SetViewName(this View view, string name) => view.Name = name;
    }
}
