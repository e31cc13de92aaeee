/*
 * Sets up a tab by forwarding its add, remove and can-add/can-remove delegates to
 * MouseMoveChangeImageTabBase. The constructor then fills in a tag and a pack-URI tab image.
 */
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineVerticalSideFacesTab : MouseMoveChangeImageTabBase
    {
        public LineVerticalSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag repeats the class name.
            TAG = "LineVerticalSideFacesTab";
            // Only the last segment, the image file name, goes through GetLocalizedFileName. The
            // path to the Tabs image folder is fixed.
            TabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\" +
                            "Forms\\SmartDetails\\Resources\\" +
                            "Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedVerticalSideFaces_Tab1_2D_X.png");
        }
    }
}
