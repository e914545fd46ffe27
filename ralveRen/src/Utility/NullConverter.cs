using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    /// <summary>
    /// object→bool: true when the value is not null (e.g. show the address block once an address
    /// is loaded). Back: leaves the source alone.
    /// </summary>
    public class NullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
