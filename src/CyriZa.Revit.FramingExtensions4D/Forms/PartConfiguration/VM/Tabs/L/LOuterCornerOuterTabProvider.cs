/*
 * Tab provider for the L connection at the outer corner with outer sheathing. Like the other
 * corner tabs, it uses TAG PartConnectionSettingsWithSecondaryTab and takes its caption from
 * Ac.Mui Localization.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LOuterCornerOuterTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            // Its pictures are LConnectionTree_Tab3_2D.png and LConnectionTree_Tab3_3D.png;
            // VOuterCornerOuterTab uses the same file names in its V folder.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
