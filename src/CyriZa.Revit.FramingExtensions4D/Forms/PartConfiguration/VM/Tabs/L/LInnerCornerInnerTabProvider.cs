/*
 * Tab provider for the L connection at the inner corner with inner sheathing. Like the other
 * corner tabs, it uses TAG PartConnectionSettingsWithSecondaryTab and takes its caption from
 * Ac.Mui Localization.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");

            // Its pictures are LConnectionTree_Tab2_2D.png and LConnectionTree_Tab2_3D.png;
            // VInnerCornerInnerTab uses the same file names in its V folder.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
