/*
 * Supplies a window icon both as a XAML markup extension and as a value converter, plus a static
 * helper that returns a System.Drawing.Icon. The constructor loads five bitmap images from pack
 * URIs in this assembly's resources. Convert hands back the default image and, when the bound
 * value is a Window, also assigns that image as the window's Icon.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using CyriZa.Utilities;


namespace CyriZa.Wpf.Controls.Converters
{
    public enum ProductBrand
    {
        None,
        ModelingAndDesign,
        DraftingAndDocumentation,
        DesignDataAndExchange,
        Platforms
    }

    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Cached for the whole process. ProvideValue creates an instance on first use and then
        /// returns that same cached one to later XAML usages, instead of the instance the parser
        /// created.
        /// </summary>
        private static MainWindowIconProvider _converter;
        private BitmapImage _default, _modelingAndDesign, _draftingAndDocumentation, _designDataAndExchange, _platforms;

        public MainWindowIconProvider()
        {
            _default = new BitmapImage(new Uri("pack://application:,,,/CyriZa.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/CyriZa.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
            _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/CyriZa.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
            _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/CyriZa.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
            // The platforms image uses the same resource path as the default one.
            _platforms = new BitmapImage(new Uri("pack://application:,,,/CyriZa.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        /// All parameters are optional, so code can call Convert() directly. With no arguments,
        /// value is null, the Window branch is skipped, and the default image is returned.
        /// </summary>
        public object Convert(object value = null,
                                Type targetType = null,
                                object parameter = null,
                                CultureInfo culture = null)
        {
            try
            {
                BitmapImage resultIcon = _default;
                
                if (value is Window window)
                {
                    // Side effect: the target window's Icon is set here, not just returned to the
                    // binding.
                    window.Icon = resultIcon;
                }

                return resultIcon;
            }
            catch (Exception)
            {
            }

            // Reached only if the try block throws; the caller then gets its own input back
            // unchanged.
            return value;
        }

        public object ConvertBack(object value,
                                Type targetType,
                                object parameter,
                                CultureInfo culture)
        {
            // One-way only; a binding that writes back would hit this exception.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a fresh image on every call and converts it with the ToIcon16 extension, for code
        /// that needs a System.Drawing.Icon rather than a WPF ImageSource.
        /// </summary>
        public static Icon GetIcon()
        {
            return new BitmapImage(new Uri("pack://application:,,,/CyriZa.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute)).ToIcon16();
        }
    }
}
