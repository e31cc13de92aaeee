/*
 * Exposes a text and a checked state on a user control whose look comes from its XAML, both as
 * dependency properties so the markup can bind to them.
 */
using System.Windows;
using System.Windows.Controls;


namespace CyriZa.Wpf.Controls.Components
{
    /// <summary>
    /// Interaction logic for ToggleCheckboxWithBorder.xaml
    /// </summary>
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(ToggleCheckboxWithBorder),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// FrameworkPropertyMetadata with AffectsRender makes WPF invalidate the control's
        /// rendering whenever IsChecked changes. The default value is false.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register(
                "IsChecked",
                typeof(bool),
                typeof(ToggleCheckboxWithBorder),
                new FrameworkPropertyMetadata(
                false, FrameworkPropertyMetadataOptions.AffectsRender));


        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }
    }
}
