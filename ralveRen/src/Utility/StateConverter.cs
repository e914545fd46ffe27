/*
 * Turns a real-name verification state into the text for its action button; surrounding whitespace
 * in the state is ignored, and unknown states give an empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    /// <summary>
    /// 实名通知转换类型
    /// </summary>
    public class StateConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Trimming lets a state stored with spaces around it, such as " 待审核 ", still match its
            // case, and a null value throws NullReferenceException here.
            string state = value.ToString().Trim();
            switch (state)
            {
                case "未实名":
                    {
                        return "前往实名";
                    }
                case "未通过":
                    {
                        return "前往更证";
                    }
                case "待审核":
                    {
                        return "审核中...";
                    }
                case "已实名":
                    {
                        return "已实名";
                    }
                // Any state not listed, including an empty one, shows no text.
                default:
                {
                    return string.Empty;
                }
                        }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool d=!(bool)value;
            return d;
        }

    }
}
