/*
 * Constructing an instance only calls InitializeComponent, which loads this class's companion XAML
 * markup and connects the elements it names.
 */
using System.Windows;
using CyriZa.Wpf.Preload;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete
    {
        public MultiSelectWithNewDelete()
        {
            InitializeComponent();
        }
    }
}
