/*
 * Tab provider for the V connection at the outer corner with inner sheathing. It has no
 * RefreshTabImages and shares TAG PartConnectionSettingsWithSecondaryTab with the L corner tabs.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");

            // Reuses the L file name LConnectionTree_Tab1 but takes it from the V folder, so only
            // the folder sets its paths apart from the L tab's.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

    }
}
