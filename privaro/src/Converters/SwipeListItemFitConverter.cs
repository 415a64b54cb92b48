/*
 * Subtracts the parameter, parsed as a double, from the bound value, which must be a boxed double:
 * 360 with "80" yields 280. ConvertBack throws.
 */
using System;
using Xamarin.Forms;

namespace privaro.Converters
{
    class SwipeListItemFitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object swipePositionOffset,
         System.Globalization.CultureInfo culture)
        {
            return (double)value - Double.Parse(swipePositionOffset.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
