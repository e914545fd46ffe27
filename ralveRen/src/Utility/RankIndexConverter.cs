/*
 * Picks a medal image file name for a ranking position: places 1, 2 and 3 get their own images,
 * and any other number gets the normal one.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ralveRen.Utility
{
    public class RankIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed int; another numeric type, such as long, throws
            // InvalidCastException here.
            int index =(int)value;
            switch (index)
            {
                case 1:
                    {
                        return "gold.png";
                    }
                case 2:
                    {
                        return "silver.png";
                    }
                case 3:
                    {
                        return "copper.png";
                    }
                // Zero, negative numbers and ranks from 4 up all land here.
                default:
                {
                        return "normal.png";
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
