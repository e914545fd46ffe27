/*
 * Decides whether the order action named by the converter parameter applies to the status text in
 * value, using the status names 待确认, 待发货, 已完成 and 待支付; it returns a bool for binding and cannot
 * convert back.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    public class StatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string s = value.ToString();


            // parameter.ToString throws NullReferenceException when the binding sets no parameter.
            switch (parameter.ToString())
            {
                case "确认收货":
                    // Receipt can be confirmed while the status is 待确认 or 待发货.
                    if ((s == "待确认" || s == "待发货" ) && parameter.ToString() == "确认收货")
                    {
                        return true;
                    }
                    return false;
                case "我要评价":
                    if (s == "已完成")
                    {
                        return true;
                    }
                    return false;
                case "去支付":

                    if (s == "待支付")
                    {
                        return true;
                    }
                    return false;

                // Buying again is offered for every status except 待支付, including statuses that no
                // other case knows.
                case "再次购买":
                    if (s == "待支付")
                    {
                        return false;
                    }
                    return true;
                // Any other action name gives false whatever the status.
                default:
                    return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
