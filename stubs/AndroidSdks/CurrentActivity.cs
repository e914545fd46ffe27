// Stand-in for Plugin.CurrentActivity: the activity on top. The Android stand-in records each
// activity as it is created (the last one created is on top); setting Activity replaces it.
using Android.App;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new Implementation();

        sealed class Implementation : ICurrentActivity
        {
            public Activity Activity
            {
                get => Android.App.Activity.Current;
                set => Android.App.Activity.Current = value;
            }
        }
    }
}
