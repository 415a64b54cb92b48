/*
 * Negates a bound bool in both directions, so a two-way binding round-trips; a null or non-bool
 * value makes the cast throw.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace privaro.Converters
{
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
