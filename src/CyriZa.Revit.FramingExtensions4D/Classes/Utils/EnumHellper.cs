using System;
using System.ComponentModel;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class EnumHellper
    {
        /// <summary>
        /// The value's Description attribute, or its name where it has none.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute?.Description ?? value.ToString();
        }
    }
}
