/*
 * Shows a modal selection dialog for a details view model and closes it with the bool result that
 * the view model's Close event supplies, detaching from that event on either close path.
 */
using System.Windows;
using CyriZa.Common.UI.ViewInitialization;
using CyriZa.Common.UI.ViewInitialization.ViewInitiliazers;
using CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CyriZa.Wpf.Preload;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView : Window
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        /// <summary>
        /// The handlers below cast DataContext to ConfigurationSelectionMainViewModel, so the model
        /// passed in must be of that type or the cast throws.
        /// </summary>
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        { 
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView; 
        }

        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
            
            // WPF allows setting DialogResult only on a window opened with ShowDialog; on any
            // other window it throws InvalidOperationException.
            DialogResult = result;
            Close();
        }
    }
}
