/*
 * The constructor only calls InitializeComponent, which loads the companion XAML markup for this
 * class and connects its named elements.
 */
using System.Windows;
using CyriZa.Wpf.Preload;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl
    {
        public NewAndDeleteButtonControl()
        {
            InitializeComponent();
        }
    }
}
