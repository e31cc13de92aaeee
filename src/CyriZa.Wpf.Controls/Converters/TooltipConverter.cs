/*
 * Pass-through converter usable inline in XAML. Convert returns the bound value untouched and
 * ConvertBack throws, so it fits one-way bindings only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace CyriZa.Wpf.Controls.Converters
{
    public class TooltipConverter : MarkupExtension, IValueConverter
    {
        public TooltipConverter()
        {   }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returns itself, so each XAML usage gets its own instance.
            return this;
        }
    }
}
