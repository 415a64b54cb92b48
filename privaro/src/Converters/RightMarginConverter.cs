/*
 * Turns a value's text into a right-only margin: "12.5" gives Thickness(0, 0, 12.5, 0), unparsable
 * text falls back to 0 from TryParse, and null gives null. ConvertBack throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace privaro.Converters
{
    class RightMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                _ = double.TryParse(value.ToString(), out double itemWidth);
                return new Thickness(0, 0, itemWidth, 0);
            }
            return null;
        }       
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
