// Stand-in for Mono.Android's Android.App (Activity, Application, Service, ActivityAttribute, IntentFilterAttribute).
// Activity lifecycle without Android: a host starts an activity through Context.StartActivity(Intent),
// which creates the target activity and calls its OnCreate(Bundle) (null bundle, as on a first start).
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : ContextWrapper
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }

        // The activity on top: the one created last and not finished (read and set by the Plugin.CurrentActivity stand-in).
        internal static Activity Current { get; set; }
        Activity below;
        bool finished;

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        internal void PerformCreate(Intent intent, Bundle savedInstanceState)
        {
            Intent = intent;
            below = Current;
            Current = this;
            OnCreate(savedInstanceState);
        }

        // Nothing is on screen to close; the activity is not used again and the one below it is on top again.
        public virtual void Finish()
        {
            finished = true;
            if (Current != this)
                return;
            var next = below;
            while (next != null && next.finished)
                next = next.below;
            Current = next;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
    }

    // The process-wide application context (Application.Context).
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : ContextWrapper
    {
        static Application current;

        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static Context Context => current ??= new Application();

        public override Context ApplicationContext => this;
    }

    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : ContextWrapper
    {
        public Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract IBinder OnBind(Intent intent);
        public virtual void OnDestroy() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }
}
