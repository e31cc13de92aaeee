/*
 * Hosts a view model in a window that switches between a narrow collapsed width and the width it
 * first settled at. The first real size change records that width, switches SizeToContent to
 * height only so width can be set directly, and applies any pending start-collapsed request. The
 * collapse button found in the template flips the width, arrow icon and title. Once the native
 * handle exists, the window asks DWM for square corners and hides its minimize and maximize
 * buttons.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CyriZa.Wpf.Extensions;
using CyriZa.Wpf.Preload;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView : Window
    {
        [DllImport("dwmapi.dll", PreserveSig = true)]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        /// <summary>
        /// Width used when collapsed. IsCollapsed counts anything within 1 unit of it as collapsed,
        /// so 59.4 counts and 60 does not.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Stays zero until the first size change whose previous width is non-zero; after that it
        /// is the width restored on expand.
        /// </summary>
        private double _widthOnStart;
        /// <summary>
        /// Set by SetStartAsCollapsed and cleared once the collapse is reapplied after the start
        /// width is captured.
        /// </summary>
        private bool _startCollapsed = false;

        /// <summary>
        /// Put back as the window title on expand, because collapsing blanks the title.
        /// </summary>
        private string _title = string.Empty;

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            _title = title;
            
            Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }
        
        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var pref = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The enum value is passed by reference with an int size, which matches the enum's
            // default int backing.
            DwmSetWindowAttribute(hwnd, 33, ref pref, sizeof(int));
        }

        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        /// <summary>
        /// The sender must sit inside the window's control template, because its TemplatedParent is
        /// cast to the window.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            ((Window)((FrameworkElement)sender).TemplatedParent).Close();
        }
        
        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double widthCurr = e.NewSize.Width;
            double widthPrev = e.PreviousSize.Width;
            
            // Skips the first layout from zero width, so the stored width is the one the window
            // actually opened at. Later size changes leave the stored width alone.
            if (_widthOnStart == 0 && widthPrev != 0)
            {
                _widthOnStart = widthCurr;
                // From here on the width stops following the content, so collapse and expand can
                // set it directly.
                SizeToContent = SizeToContent.Height;
                Width = widthCurr;

                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            // If the template has no part with this name, the collapse toggle is never wired.
            if (GetTemplateChild("btnCollapse") is Button btnCollapse)
            {
                btnCollapse.Click += btnCollapseClick;
            }

            base.OnApplyTemplate();
        }

        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            Width = _widthCollapsed;
            // Before the template is applied this lookup finds nothing, so only the width changes
            // and the icon stays as the template set it.
            if (GetTemplateChild("btnCollapse") is Button btnCollapse)
            {
                if(btnCollapse.Content is Wpf.Styles.Controls.XamlImage xamlImage)
                {
                    xamlImage.SetResourceReference(Control.TemplateProperty, "Icon_ArrowsRight");
                }
            }
        }

        public bool IsCollapsed()
        {
            return Math.Abs(Width - _widthCollapsed) < 1;
        }
        
        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Exact comparison against 59. At 59 the start width and the title come back with a
            // left arrow; any other width collapses with a right arrow and an empty title.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                if(((Button)sender).Content is Wpf.Styles.Controls.XamlImage xamlImage)
                {
                    xamlImage.SetResourceReference(Control.TemplateProperty, "Icon_ArrowsLeft");
                }
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                if(((Button)sender).Content is Wpf.Styles.Controls.XamlImage xamlImage)
                {
                    xamlImage.SetResourceReference(Control.TemplateProperty, "Icon_ArrowsRight");
                }
                Title = "";
            }
        }
        
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, so the corner handler has already run with a
            // valid handle by the time the buttons are hidden.
            base.OnSourceInitialized(e);

            WindowExtensions.HideMinimizeAndMaximizeButtons(this);
        }
    }
}
