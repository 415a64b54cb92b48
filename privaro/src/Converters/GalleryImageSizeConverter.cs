/*
 * Turns a page width into the side length of one gallery image by subtracting a fixed padding and
 * splitting the rest evenly across three columns.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace privaro.Converters
{
    public class GalleryImageSizeConverter : IValueConverter
    {
        private double _defaultExtraPadding = 16.0;
        private double _numberOfColumns = 3.0;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var pageWidth = (double)value;
            // The value must be a boxed double, or the cast throws. Example: a width of 400 gives
            // (400 - 16) / 3 = 128.
            return (pageWidth - _defaultExtraPadding) / _numberOfColumns;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
