/*
 * Defines the tab for the point end faces tree: it passes its add and remove delegates to
 * MouseMoveChangeImageTabBase, then sets a tag string and the image shown inside the tab.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Imports the GDI call that frees a GDI object handle, such as a bitmap handle; it returns
        /// true on success.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// The four weak delegates go unchanged to the base constructor, which runs before TAG and
        /// TabInnerImage are set below.
        /// </summary>
        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // Pack URI for a resource built into the CyriZa.Revit.FramingExtensions4D assembly;
            // only the file name is localized, so the folder path is the same for every language.
            TabInnerImage ="pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
