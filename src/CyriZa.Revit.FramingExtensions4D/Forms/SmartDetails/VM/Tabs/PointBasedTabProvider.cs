/*
 * Sets up the tab for point-based details. Like the line-based tabs, it forwards its add, remove
 * and can-add/can-remove delegates to MouseMoveChangeImageTabBase and sets a tag and an image in
 * the constructor.
 */
using System;
using System.Runtime.InteropServices;
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointBasedTabProvider : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public PointBasedTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag is "PointBased", without the "Tab" suffix that the line-based tab tags
            // carry.
            TAG = "PointBased";
            // Here the resource folder is written as a single literal. The localized point
            // top/bottom image name is appended to it.
            TabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\" +
                            "Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointTopBottomFacesTree_Tab1_2D_X.png");
        }

    }
}
