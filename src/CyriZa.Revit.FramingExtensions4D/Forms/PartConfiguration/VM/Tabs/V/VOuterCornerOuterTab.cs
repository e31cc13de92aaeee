/*
 * Tab provider for the V connection at the outer corner with outer sheathing. It has no
 * RefreshTabImages and shares its TAG with the L corner tabs.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            // Reuses the L file name LConnectionTree_Tab3 but takes it from the V folder, so only
            // the folder sets its paths apart from the L tab's.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

    }
}
