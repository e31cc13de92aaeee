/*
 * Tab provider for the start and end connection of outer sheathing. It shares the
 * PartEndConnectionSettingsTab TAG with the other end connection tabs, and its caption comes from
 * Ac.Mui Localization.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

            // The defaults resolve to EndConnectionTree_Tab2_2D.png and
            // EndConnectionTree_Tab2_3D.png, with the Images root swapped for floor or steel
            // hosts.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
