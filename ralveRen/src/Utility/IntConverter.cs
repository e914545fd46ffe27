/*
 * Maps an integer-like value to a bool for bindings, and maps a bool back to 1 or 0.
 */
using System;
using System.Globalization;
using System.Text;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    /// <summary>
    /// int→bool
    /// </summary>
    public class IntConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is parsed from its text, so 3 gives true, 0 or -2 give false, and
            // non-numeric text throws FormatException.
            int i = int.Parse(value.ToString());
            return ((i > 0) ? 1 : 0) == 1 ? true : false;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((bool)value) ? 1 : 0;
        }
    }
}
