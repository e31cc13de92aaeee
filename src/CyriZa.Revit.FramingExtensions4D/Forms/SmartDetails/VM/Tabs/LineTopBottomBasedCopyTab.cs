/*
 * Sets up a tab by forwarding its add, remove and can-add/can-remove delegates to
 * MouseMoveChangeImageTabBase. The constructor then sets a tag and a tab image.
 */
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedCopyTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedCopyTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag is the only value that sets this class apart from LineTopBottomBasedTab.
            // Both constructors request the same localized image name.
            TAG = "LineTopBottomBasedCopyTab";
            // The pack URI joins a fixed resource folder with the localized name of the top/bottom
            // faces image.
            TabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\" +
                            "Forms\\SmartDetails\\Resources\\" +
                            "Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");

        }
    }
}
