/*
 * Sets up a tab whose constructor forwards its add, remove and can-add/can-remove delegates to
 * MouseMoveChangeImageTabBase. It then assigns the tab's tag and image.
 */
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag matches the class name. It is the only thing that sets this tab apart from
            // LineTopBottomBasedCopyTab, which uses the same image.
            TAG = "LineTopBottomBasedTab";
            // The image is built as a pack URI from a fixed resource folder plus the file name
            // that GetLocalizedFileName returns.
            TabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\" +
                            "Forms\\SmartDetails\\Resources\\" +
                            "Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");

        }
    }
}
