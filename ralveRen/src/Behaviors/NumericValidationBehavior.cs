/*
 * Attached boolean property that, when true on an Entry, watches its text and paints it red unless
 * it parses as a number greater than zero; false detaches the handler.
 */
using System;
using Xamarin.Forms;

namespace ralveRen.Behaviors
{
    public static class NumericValidationBehavior
    {
        private static void OnAttachBehaviorChanged(BindableObject view, object oldValue, object newValue)
        {
            var entry = view as Entry;
            if (entry == null)
                return;

            if ((bool)newValue)
                entry.TextChanged += OnEntryTextChanged;
            else
                entry.TextChanged -= OnEntryTextChanged;
        }

        private static void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            double result;
            // TryParse uses the current culture, so "12.5" passes, while "0", "-3", empty text or
            // "abc" fail and turn the text red.
            bool isValid = Double.TryParse(args.NewTextValue, out result) && result > 0;
            ((Entry)sender).TextColor = isValid ? Color.Default : Color.Red;
        }

        /// <summary>
        /// Defaults to false, so nothing is validated until a view sets it to true through
        /// SetAttachBehavior or markup.
        /// </summary>
        public static readonly BindableProperty AttachBehaviorProperty =
            BindableProperty.CreateAttached("AttachBehavior", typeof(bool),
                typeof(NumericValidationBehavior), false, propertyChanged: OnAttachBehaviorChanged);

        public static bool GetAttachBehavior(BindableObject view)
        {
            return (bool)view.GetValue(AttachBehaviorProperty);
        }

        public static void SetAttachBehavior(BindableObject view, bool value)
        {
            view.SetValue(AttachBehaviorProperty, value);
        }

    }
}
