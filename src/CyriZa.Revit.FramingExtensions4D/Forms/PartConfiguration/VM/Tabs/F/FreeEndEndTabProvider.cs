/*
 * Tab provider for the free end connection of outer sheathing. It shares the
 * PartEndConnectionSettingsTab TAG with both FreeStartEnd tabs and takes its caption from Ac.Mui
 * Localization.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        public FreeEndEndTabProvider()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

            // The default pictures are EndConnectionTree_Tab4_2D.png and
            // EndConnectionTree_Tab4_3D.png from this folder.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
            BaseImageName = "EndConnectionTree_Tab4";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
