/*
 * Turns a collection of OrderItem into a height for binding by multiplying the item count by a
 * per-item size taken from the converter parameter; converting back is not supported.
 */
using ralveRen.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    public class HeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            return (value as ICollection<OrderItem>).Count * GetParameter(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A double is truncated (44.7 gives 44), an int is used as is, and a string is parsed as
        /// an integer; any other parameter, including none, counts as 1, so three items give 3.
        /// </summary>
        private int GetParameter(object parameter)
        {
            if (parameter is double)
            {
                return (int)(double)parameter;
            }
            else if (parameter is int)
            {
                return (int)parameter;
            }
            else if (parameter is string)
            {
                return int.Parse((string)parameter);
            }
            return 1;
        }
    }
}
