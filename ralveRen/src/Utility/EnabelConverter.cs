using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    /// <summary>
    /// Schedule status→bool: the pass/refuse actions show only while the submission is "待审核".
    /// One-way only.
    /// </summary>
    public class EnabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as string == "待审核";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
