// Stand-in for Mono.Android's Android.Widget (RelativeLayout, FrameLayout, Toast, ToastLength).
// Layouts give every child their whole area; Toast.Show prints the text to the console.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }
    }

    [Register("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        readonly string text;
        readonly ToastLength duration;

        Toast(string text, ToastLength duration) { this.text = text; this.duration = duration; }

        /// <summary>
        /// The context is ignored, and Show prints at once instead of queueing the toast for
        /// display.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text, duration);

        public virtual void Show() => Console.WriteLine($"[Toast{(duration == ToastLength.Long ? " long" : "")}] {text}");
    }
}
