/*
 * Keeps a copy of a type's family name, type name, UID, width and depth, taken from a
 * CommonTypeInfoBase, a SerializedType or separate values. The two IsEqaulTo overloads then match
 * that copy against either source kind by identity alone.
 */
using CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public OriginalTypeInfoNotFoundInCurrentProject(
            CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        public OriginalTypeInfoNotFoundInCurrentProject(
            SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// Takes the family name before the type name, unlike the property order, so positional
        /// callers must pass them in this order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(
            string typeFamilyName,
            string typeName,
            string typeUid,
            double width,
            double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }

        #region Properties

        public string TypeName { get; set; }
        /// <summary>
        /// Has no setter, so the family name stays fixed once a constructor has run, while the
        /// other values can still change.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        #endregion

        /// <summary>
        /// Compares only name, family and UID with case-sensitive string equality, and ignores
        /// Width and Depth, so types of different sizes still match. A null argument gives false.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return commonTypeInfo != null &&
                   (commonTypeInfo.TypeName == TypeName &&
                    commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                    commonTypeInfo.TypeUID == TypeUID);
        }

        /// <summary>
        /// Uses the same identity rule as the CommonTypeInfoBase overload, for a SerializedType.
        /// </summary>
        public bool IsEqaulTo(SerializedType commonTypeInfo)
        {
            return commonTypeInfo != null &&
                   (commonTypeInfo.TypeName == TypeName &&
                    commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                    commonTypeInfo.TypeUID == TypeUID);
        }
    }
}
