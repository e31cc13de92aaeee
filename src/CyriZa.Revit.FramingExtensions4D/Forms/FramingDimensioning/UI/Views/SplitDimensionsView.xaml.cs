/*
 * Code-behind for the split dimensions control, which does nothing beyond building its
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for SplitDimensionsView.xaml
    /// </summary>
    public partial class SplitDimensionsView : UserControl
    {
        public SplitDimensionsView()
        {
            InitializeComponent();
        }
    }
}
