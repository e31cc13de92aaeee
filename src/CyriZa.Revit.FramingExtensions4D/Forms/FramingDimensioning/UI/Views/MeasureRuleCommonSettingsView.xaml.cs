/*
 * Builds the common measure-rule settings control and makes its OrderedMeasureDetails element both
 * a drag source and a drop target.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureRuleCommonSettingsView.xaml
    /// </summary>
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();
            // OrderedMeasureDetails is created by the XAML, so these calls must come after
            // InitializeComponent.
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
