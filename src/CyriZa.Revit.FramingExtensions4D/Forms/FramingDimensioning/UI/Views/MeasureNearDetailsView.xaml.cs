/*
 * Code-behind for the measure-near-details control; it only builds the content defined in XAML.
 */
using System.Windows.Controls;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureNearDetailsView.xaml
    /// </summary>
    public partial class MeasureNearDetailsView : UserControl
    {       
        public MeasureNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
