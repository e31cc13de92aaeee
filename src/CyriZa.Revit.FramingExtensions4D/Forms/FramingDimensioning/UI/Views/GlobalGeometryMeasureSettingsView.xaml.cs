/*
 * Code-behind for the global geometry measure settings control; it only builds its XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for GlobalGeometryMeasureSettingsView.xaml
    /// </summary>
    public partial class GlobalGeometryMeasureSettingsView : UserControl
    {
        public GlobalGeometryMeasureSettingsView()
        {
            InitializeComponent();
        }
    }
}
