/*
 * A pass-through converter that can also be used directly as a markup extension.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace MiveLia.Wpf.Controls.Converters
{
    public class TooltipConverter : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the bound value as is, with no conversion.
            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returns this same object, so each XAML use gets the converter instance the parser
            // created for it.
            return this;
        }
    }
}
