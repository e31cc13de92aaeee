using CyriZa.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using CyriZa.Wpf.Extensions.ObservableCollections;

namespace CyriZa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of a configuration tree with the tabs shown when it is selected.
    /// </summary>
    public class TreeViewNodeProvider : ObservableObject
    {
        private string _imageResourceName;

        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string DisplayName { get; set; }
        public string TAG { get; set; }
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
        /// <summary>
        /// Only this property raises change notification; the others are plain properties, so later
        /// changes to them do not reach a bound view.
        /// </summary>
        public string ImageResourceName { get => _imageResourceName; set => SetProperty(ref _imageResourceName, value); }
    }
}
