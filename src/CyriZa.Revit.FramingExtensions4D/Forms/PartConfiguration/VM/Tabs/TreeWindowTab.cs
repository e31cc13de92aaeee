/*
 * A plain tree tab with no pictures and no add or remove actions; the caller gives its tag and
 * caption.
 */
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }
    }
}
