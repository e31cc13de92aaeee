/*
 * The constructor only calls InitializeComponent, which loads the companion XAML markup for this
 * class and connects the elements it names.
 */
using System.Windows;
using CyriZa.Wpf.Preload;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical
    {
        public NewAndDeleteButtonControlVertical()
        {
            InitializeComponent();
        }
    }
}
