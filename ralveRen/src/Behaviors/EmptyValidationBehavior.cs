/*
 * Attached boolean property that, when set true on an Entry, hooks its TextChanged event and turns
 * the text red until the input reaches six characters; setting it false unhooks the handler.
 */
using Xamarin.Forms;

namespace ralveRen.Behaviors
{
    public static class EmptyValidationBehavior
    {
        private static void OnAttachBehaviorChanged(BindableObject view, object oldValue, object newValue)
        {
            var entry = view as Entry;
            if (entry == null)
                return;

            // The callback runs on value changes, so true adds and false removes this same static
            // handler; views that are not an Entry are ignored.
            if ((bool)newValue)
                entry.TextChanged += OnEntryTextChanged;
            else
                entry.TextChanged -= OnEntryTextChanged;
        }

        private static void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            // Example: "abc" (3 characters) turns red, and "abcdef" (6) restores the default
            // color; null or empty text counts as invalid.
            bool isValid = !string.IsNullOrEmpty(args.NewTextValue) && args.NewTextValue.Length >= 6;
            ((Entry)sender).TextColor = isValid ? Color.Default : Color.Red;
        }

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
