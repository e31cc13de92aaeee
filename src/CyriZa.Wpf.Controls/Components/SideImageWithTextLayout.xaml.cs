/*
 * Declares the bindable surface of a user control whose visuals come from its XAML. It exposes an
 * image source with width and height, a text, a notification flag with tooltip text, a
 * TextObsolete string with its own visibility, and visibility switches for a vertical and a
 * horizontal menu. All nine are dependency properties, so the markup can bind to them and callers
 * can style or bind them. The constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CyriZa.Wpf.Controls.Converters;


namespace CyriZa.Wpf.Controls.Components
{
    /// <summary>
    /// Interaction logic for SideImageWithTextLayout.xaml
    /// </summary>
    public partial class SideImageWithTextLayout : UserControl
    {
        /// <summary>
        /// The wrapper only forwards to GetValue and SetValue. WPF bindings and XAML set the
        /// dependency property directly and skip this setter, so any extra logic belongs in
        /// property metadata callbacks, not here.
        /// </summary>
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        /// <summary>
        /// Both image size values default to 48.0 device-independent units through the metadata
        /// below. The cast to double holds because the property is registered with that type and a
        /// double default.
        /// </summary>
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }
        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// False by default, so the notification stays off unless a caller sets or binds it.
        /// </summary>
        public bool ShowNotification
        {
            get { return (bool)GetValue(ShowNotificationProperty); }
            set { SetValue(ShowNotificationProperty, value); }
        }

        public string NotificationToolTipText
        {
            get { return (string)GetValue(NotificationToolTipTextProperty); }
            set { SetValue(NotificationToolTipTextProperty, value); }
        }

        public string TextObsolete
        {
            get { return (string)GetValue(TextObsoleteProperty); }
            set { SetValue(TextObsoleteProperty, value); }
        }

        /// <summary>
        /// Defaults to Collapsed, which, unlike Hidden, also gives up layout space.
        /// </summary>
        public Visibility ObsoleteTextVisibility
        {
            get { return (Visibility)GetValue(ObsoleteTextVisibilityProperty); }
            set { SetValue(ObsoleteTextVisibilityProperty, value); }
        }

        /// <summary>
        /// The two menu switches start opposite: vertical is Collapsed and horizontal is Visible,
        /// so by default the horizontal one is the visible one.
        /// </summary>
        public Visibility VisibilityVerticalMenu
        {
            get { return (Visibility)GetValue(VisibilityVerticalMenuProperty); }
            set { SetValue(VisibilityVerticalMenuProperty, value); }
        }

        public Visibility VisibilityHorizontalMenu
        {
            get { return (Visibility)GetValue(VisibilityHorizontalMenuProperty); }
            set { SetValue(VisibilityHorizontalMenuProperty, value); }
        }


        /// <summary>
        /// Each registration name must match its CLR wrapper name exactly, because XAML and
        /// bindings find the property by that string. ImageSource starts as null until a source is
        /// supplied.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(SideImageWithTextLayout), new PropertyMetadata(null));

        public static readonly DependencyProperty ImageWidthProperty =
           DependencyProperty.Register(
               "ImageWidth",
               typeof(double),
               typeof(SideImageWithTextLayout),
               new PropertyMetadata(48.0));

        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register(
                "ImageHeight",
                typeof(double),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(48.0));

        /// <summary>
        /// String properties default to string.Empty rather than null, so the wrapper getter
        /// returns an empty string when nothing was set.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ShowNotificationProperty =
            DependencyProperty.Register(
                "ShowNotification",
                typeof(bool),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(false));

        public static readonly DependencyProperty NotificationToolTipTextProperty =
            DependencyProperty.Register(
                "NotificationToolTipText",
                typeof(string),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TextObsoleteProperty =
            DependencyProperty.Register(
                "TextObsolete",
                typeof(string),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
            DependencyProperty.Register(
                "ObsoleteTextVisibility",
                typeof(Visibility),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty VisibilityVerticalMenuProperty =
            DependencyProperty.Register(
                "VisibilityVerticalMenu",
                typeof(Visibility),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
            DependencyProperty.Register(
                "VisibilityHorizontalMenu",
                typeof(Visibility),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// InitializeComponent loads the compiled XAML and builds the visual tree. It must run
        /// before any named element from the markup is used.
        /// </summary>
        public SideImageWithTextLayout()
        {
            InitializeComponent();
        }
    }
}
