using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    /// <summary>
    /// bool→!bool, both ways (e.g. one view visible exactly when another is not).
    /// </summary>
    public class ReverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
