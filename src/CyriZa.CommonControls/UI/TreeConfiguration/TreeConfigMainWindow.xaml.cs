using System.Windows;
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;

namespace CyriZa.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Window with a configuration tree on the left and the selected node's tabs on the right; each tab is drawn
    /// by the template whose key is its TAG, from the dictionaries merged into the window's resources.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        public TreeConfigMainWindow(TreeWindowVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void OnSelectedNodeChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            ((TreeWindowVM)DataContext).SelectedNode = e.NewValue as TreeViewNodeProvider;
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
