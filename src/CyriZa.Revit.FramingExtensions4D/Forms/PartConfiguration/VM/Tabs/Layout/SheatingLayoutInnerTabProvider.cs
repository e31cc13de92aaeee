/*
 * Inner sheathing tab for the sheathing layout settings. Its TAG, SheathingLayoutTab, is shared
 * with the outer counterpart, and its caption comes from FramingLocalizationUtils.
 */
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutInnerTabProvider()
        {
            TAG = "SheathingLayoutTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");

            // Default pictures are Sheathing_LayoutTree_Tab1_2D.png and
            // Sheathing_LayoutTree_Tab1_3D.png, shared with the other inner layout tabs.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
