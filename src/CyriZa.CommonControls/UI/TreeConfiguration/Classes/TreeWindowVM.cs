using CyriZa.Wpf.Extensions.ObservableCollections;

namespace CyriZa.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// What a tree configuration window shows: the settings being edited, the tree's nodes and the node
    /// selected, whose tabs fill the window.
    /// </summary>
    public class TreeWindowVM : ObservableObject
    {
        private TreeViewNodeProvider? _selectedNode;

        public TreeWindowVM(object settings)
        {
            Settings = settings;
        }

        public object Settings { get; }
        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
        public TreeViewNodeProvider? SelectedNode { get => _selectedNode; set => SetProperty(ref _selectedNode, value); }
    }
}
