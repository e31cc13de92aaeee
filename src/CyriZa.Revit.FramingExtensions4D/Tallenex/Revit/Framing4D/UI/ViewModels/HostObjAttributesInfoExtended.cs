/*
 * Extends host attribute info with the live Revit host type, a lazily built preview image of it,
 * and whether curtain wall settings apply. Those three are excluded from XML, so after
 * deserialization FrameHostType is null, no preview is made and the curtain settings stay
 * collapsed.
 */
using System.Drawing.Drawing2D;
using CyriZa.ElementUtils.ElementTypeUtils;
using CyriZa.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

namespace Tallenex.Revit.Framing4D.UI.ViewModels
{
    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        private BitmapSource _previewImage;

        [XmlIgnore]
        public BitmapSource PreviewImage
        {
            get
            {
                // Built on first read and cached; if no image or a non-BitmapSource comes back,
                // the field stays null and the next read tries again.
                if (_previewImage == null && FrameHostType != null)
                {
                    _previewImage = ElementTypeUtils.GetPreviewImage(FrameHostType, new System.Drawing.Size(256, 256), new System.Drawing.Size(32, 32)) as BitmapSource;
                }
                return _previewImage;
            }
            set => _previewImage = value;
        }
        public HostObjAttributesInfoExtended() : base() { }

        [XmlIgnore]
        public HostObjAttributes FrameHostType { get; set; }

        [XmlIgnore]
        public Visibility IsCurtainWallSettingsVisible
        {
            get
            {
                // Only wall types whose kind name, lowercased, equals "curtain" show the settings;
                // floors, roofs and other walls collapse them.
                if (FrameHostType is WallType wall && wall.Kind.ToString().ToLower().Equals("curtain"))
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        public bool CurtainWallCenterlineIsInCoreLayer { get; set; }

        public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer)
            : base(frameHostType)
        {
            CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
            FrameHostType = frameHostType;
        }
    }
}
