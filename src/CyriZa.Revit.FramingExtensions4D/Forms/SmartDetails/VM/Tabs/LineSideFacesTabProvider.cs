/*
 * Sets up a tab by handing its add, remove and can-add/can-remove delegates to
 * MouseMoveChangeImageTabBase. The constructor then assigns the tab's tag and pack-URI image.
 */
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineSideFacesTabProvider : MouseMoveChangeImageTabBase
    {
        public LineSideFacesTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag ends in "Tab" rather than "TabProvider", so it does not match the class
            // name.
            TAG = "LineSideFacesTab";
            // Only the image file name goes through GetLocalizedFileName. The resource folder path
            // before it is a fixed literal.
            TabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\" +
                            "Forms\\SmartDetails\\Resources\\" +
                            "Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }
    }
}
