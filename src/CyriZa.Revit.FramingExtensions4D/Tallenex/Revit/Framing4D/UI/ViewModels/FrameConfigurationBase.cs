/*
 * Describes a selectable framing configuration by name, identifier, configuration type and
 * structural material, with an optional display name that falls back to the name. GetNone builds
 * the sentinel entry, and the smart walls subclass adds a wall thickness that is not serialized.
 */
using static CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB.Structure;
using System;
using System.Xml.Serialization;


namespace Tallenex.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBase
    {
        private string _name;
        private string _displayName;
        private string _guid;
        private ConfigurationType _ct;

        public ConfigurationType Ct
        {
            get => _ct;
            set => _ct = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        [XmlIgnore]
        public string DisplayName
        {
            // Blank or whitespace display names show Name instead; since this property is excluded
            // from XML, a deserialized instance shows Name until DisplayName is set again.
            get => string.IsNullOrWhiteSpace(_displayName) ? Name : _displayName;
            set => _displayName = value;
        }

        public string Guid
        {
            get => _guid;
            set => _guid = value;
        }

        /// <summary>
        /// A public field, so it is serialized with the configuration; it stays wood when no
        /// constructor value is given.
        /// </summary>
        public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;

        public FrameConfigurationBase() { }

        public FrameConfigurationBase(string name, string guid,
            ConfigurationType configurationType, int structuralMaterialType, string displayName = null)
        {
            _name = name;
            _guid = guid;
            Ct = configurationType;
            try
            {
                StrMaterialType = (StructuralMaterialType)structuralMaterialType;

            }
            catch (Exception e)
            {
            }

            _displayName = displayName;
        }

        public static FrameConfigurationBase GetNone()
        {
            // The sentinel uses the NONE type's description as its name and the identifier "-1".
            return new FrameConfigurationBase(GetNoneString(), "-1", ConfigurationType.NONE, 0);
        }

        public static string GetNoneString()
        {
            return EnumHellper.GetDescription(ConfigurationType.NONE);
        }
    }

    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        [XmlIgnore]
        public double ThicknessApi = -1;

        public FrameConfigurationBaseSmartWalls() { }
        public FrameConfigurationBaseSmartWalls(string name,
            string guid,
            ConfigurationType configurationType, int structuralMaterialType, double thicknessApi)
            : base(name, guid, configurationType, structuralMaterialType)
        {

            ThicknessApi = thicknessApi;
        }
    }
}
