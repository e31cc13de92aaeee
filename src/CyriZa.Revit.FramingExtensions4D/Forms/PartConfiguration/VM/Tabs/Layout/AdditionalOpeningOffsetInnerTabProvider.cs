/*
 * Inner sheathing tab for the additional opening offset settings. Its TAG,
 * AdditionalOpeningOffsetTab, is shared with the outer counterpart, and its caption comes from
 * FramingLocalizationUtils.
 */
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");

            // Uses the Sheathing_LayoutTree_Tab1 pictures, the same ones as the other inner
            // sheathing layout tabs in this folder.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
