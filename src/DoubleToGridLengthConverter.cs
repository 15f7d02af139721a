/*
 * A WPF binding converter that turns a double into a pixel GridLength and turns a GridLength back
 * into its plain number.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace SpatialDimWpfDlg
{
    public class DoubleToGridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An unboxing cast, so the bound value must be a boxed double; the one-argument
            // GridLength constructor always gives a pixel length.
            double Width = (double)value;
            return new GridLength(Width);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the number survives, so the unit is lost; a star length of 2* comes back as 2.
            return ((GridLength)value).Value;
        }
    }
}
