/*
 * Builds this class from its companion XAML markup through InitializeComponent, after a
 * Preloader.Load call that comes first.
 */
using System.Windows;
using CyriZa.Wpf.Preload;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow
    {
        public MultiSelectWindow()
        {
            // Runs before InitializeComponent, so it has finished before any of the markup is
            // parsed.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
