/*
 * Passes bound tooltip values through unchanged in one direction only, since ConvertBack throws.
 * ProvideValue returns the instance itself, so each inline markup use gets its own converter.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace VelreTia.Wpf.Controls.Converters {
    public class TooltipConverter : MarkupExtension, IValueConverter {
        public TooltipConverter() { }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
