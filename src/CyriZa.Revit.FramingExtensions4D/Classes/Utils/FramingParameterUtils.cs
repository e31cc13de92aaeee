using Autodesk.Revit.DB;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingParameterUtils
    {
        /// <summary>
        /// Writes the text into the element's parameter of that name. A null value, an element without the
        /// parameter or a read-only parameter leaves the element as it is.
        /// </summary>
        public static bool SetParameterValue(Element element, string parameterName, string? value)
        {
            var parameter = element.LookupParameter(parameterName);
            return value != null && parameter != null && !parameter.IsReadOnly && parameter.Set(value);
        }
    }
}
