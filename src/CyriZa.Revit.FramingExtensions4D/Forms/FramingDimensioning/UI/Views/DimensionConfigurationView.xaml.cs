/*
 * Code-behind for the dimension configuration control; it only builds the content defined in XAML.
 */
using System.Windows.Controls;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationView.xaml
    /// </summary>
    public partial class DimensionConfigurationView : UserControl
    {       
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
