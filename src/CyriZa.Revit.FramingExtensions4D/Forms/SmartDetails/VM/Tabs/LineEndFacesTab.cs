/*
 * Sets up a tab that passes its add, remove and can-add/can-remove delegates to
 * MouseMoveChangeImageTabBase. Its constructor gives the tab its tag and image.
 */
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
    {
        public LineEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineEndFacesTab";
            // The image is a WPF pack URI into this assembly's resources. The folder prefix is
            // fixed, and only the final file name comes from GetLocalizedFileName.
            TabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\" +
                            "Forms\\SmartDetails\\Resources\\" +
                            "Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }
    }
}
