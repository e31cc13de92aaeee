/*
 * Constructing an instance only calls InitializeComponent, which loads this class's companion XAML
 * markup and connects the elements it names.
 */
using System.Windows;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow
    {
        public MultiSelectOkCancelWindow()
        {
            InitializeComponent();
        }
    }
}
