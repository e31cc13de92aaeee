/*
 * Tab provider for T connection inner sheathing settings. Its caption comes from Ac.Mui
 * Localization, and it shares its TAG with the L and V corner tabs.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");

            // The default pictures resolve to TConnectionTree_Tab1_2D.png and
            // TConnectionTree_Tab1_3D.png in this T folder, or in its floor or steel variant.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            BaseImageName = "TConnectionTree_Tab1";
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
