/*
 * Modal settings dialog that ends in one of two ways: the view model raises Close with a result,
 * or the user closes the window, which reports false back to the view model.
 */
using System.Windows;
using CyriZa.Common.UI.ViewInitialization;
using CyriZa.Common.UI.ViewInitialization.ViewInitiliazers;
using CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView : Window
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);
            this.DataContext = viewModel;
            viewModel.Close += CloseView;
            this.Closing += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Removed first so that this handler runs at most once per window.
            Closing -= ViewClosing;
            
            var vm = (ConfigurationSettingsMainViewModel)DataContext;
            
            vm.Close -= CloseView;
            // Tells the view model the dialog was dismissed. Close is already detached, so if this
            // call raises Close, CloseView is not entered again.
            vm.CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Detaching the Closing handler before Close keeps it from overwriting this result
            // with false and from calling back into the view model.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            
            DialogResult = result;
            Close();
        }
    }
}
