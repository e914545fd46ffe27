/*
 * Turns a bound value into a bool for one-way bindings: true only when its text is exactly
 * "Media".
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    /// <summary>
    /// VisualConverter检查值是否为"Media"，返回相应的布尔值
    /// </summary>
    public class VisualConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null input gives false instead of reaching ToString.
            if (value==null)
            {
                return false;
            }
            var rf = value.ToString();
            // The comparison is ordinal and case-sensitive, so "media" or " Media" give false.
            return rf == "Media";
        }

        /// <summary>
        /// Not Implement ConvertBack
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A binding that pushes a value back through this converter throws here.
            throw new NotImplementedException();
        }
    }
}
