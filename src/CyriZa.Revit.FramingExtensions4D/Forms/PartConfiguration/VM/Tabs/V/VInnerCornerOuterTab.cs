/*
 * Tab provider for the V connection at the inner corner with outer sheathing. It has no
 * RefreshTabImages and shares TAG PartConnectionSettingsWithSecondaryTab with the L corner tabs.
 */
using Ac.Mui;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");

            // Reuses the L file name LConnectionTree_Tab4 but takes it from the V folder, so only
            // the folder sets its paths apart from the L tab's.
            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            SetDefaultImages();
        }
        public bool IsModification { get; set; }

    }
}
