/*
 * Tab provider for the L connection at the inner corner with outer sheathing. Like the other
 * corner tabs, it uses TAG PartConnectionSettingsWithSecondaryTab and takes its caption from
 * Ac.Mui Localization.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerOuterTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");

            // Its pictures are LConnectionTree_Tab4_2D.png and LConnectionTree_Tab4_3D.png;
            // VInnerCornerOuterTab uses the same file names in its V folder.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
