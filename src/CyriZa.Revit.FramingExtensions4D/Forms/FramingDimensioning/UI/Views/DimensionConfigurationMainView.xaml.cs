/*
 * Modal dimension configuration dialog. It triggers the view model's Load once the window has
 * loaded and closes with the result from the view model's Close event. When the user closes the
 * window instead, it reports false to the view model and clears DataContext.
 */
using System;
using System.Windows;
using CyriZa.Common.UI.ViewInitialization;
using CyriZa.Common.UI.ViewInitialization.ViewInitiliazers;
using CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CyriZa.Wpf.Preload;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView : Window
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Closing -= ViewClosing;
            
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);

            DialogResult = false;
            // Cleared last because the casts above still need the view model.
            DataContext = null;
        }
        
        private void CloseView(bool result)
        {
            // Without this removal, the Close below would run ViewClosing, which would set
            // DialogResult to false over the given result and call the view model's CloseView
            // again.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            
            DialogResult = result;
            Close();
        }

        private void Load(object sender, EventArgs args)
        {
            // Unsubscribed before loading because Loaded can fire again when the window re-enters
            // the visual tree; this keeps the view model's Load to one run per window.
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel) DataContext).Load();
        }
    }
}
