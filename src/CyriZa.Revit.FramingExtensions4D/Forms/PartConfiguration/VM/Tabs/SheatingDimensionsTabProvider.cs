/*
 * Tab provider for the sheathing dimension settings. Its TAG equals its BaseImageName, and its
 * caption comes from Ac.Mui Localization.
 */
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Ac.Mui;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider()
        {
            TAG = "SheathingDimensionsTree_Tab1";
            DisplayName = Localization.GetString("globalCaptionSheatingDimensions");

            // Default pictures are SheathingDimensionsTree_Tab1_2D.png and
            // SheathingDimensionsTree_Tab1_3D.png, with the root swapped for floor or steel hosts.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
            BaseImageName = "SheathingDimensionsTree_Tab1";

            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }

    }
}
