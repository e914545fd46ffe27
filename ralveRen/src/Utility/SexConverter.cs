using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    /// <summary>
    /// User.Sex ("男"/"女") ↔ the IsChecked of the "男" radio button.
    /// </summary>
    public class SexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as string == "男";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? "男" : "女";
        }
    }
}
