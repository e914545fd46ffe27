/*
 * Decides whether the order action named by the converter parameter applies to the order status
 * given as value, and returns a bool for binding; it only converts one way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    public class OrderStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string s = value.ToString();


            // The parameter selects the rule, and parameter.ToString throws NullReferenceException
            // when the binding sets no parameter.
            switch (parameter.ToString())
            {
                case "确认收货":
                    // Confirming receipt applies to two statuses, 待确认 and 待收货.
                    if (s == "待确认"|| s == "待收货")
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

                    if (s == "未支付")
                    {
                        return true;
                    }
                    return false;

                // Buying again is offered for every status except 未支付, including statuses that no
                // other case knows.
                case "再次购买":
                    if (s == "未支付")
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
