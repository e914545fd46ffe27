// Stand-in for Mono.Android's Android.Content (Context, ContextWrapper, Intent, IntentFilter, BroadcastReceiver,
// Android.Content.PM enums, Android.Content.Res.Resources).
// Context.StartActivity(Intent) creates the intent's activity type and runs its OnCreate, as the system would.
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Res.Resources Resources { get; }
        public abstract Context ApplicationContext { get; }
        public abstract Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter);
        public abstract void StartActivity(Intent intent);
    }

    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        static readonly Res.Resources resources = new Res.Resources();
        static readonly List<(BroadcastReceiver, IntentFilter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();

        public ContextWrapper() { }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override Res.Resources Resources => resources;
        public override Context ApplicationContext => Application.Context;

        // Kept like the system keeps a registered receiver; no sticky intent, so null.
        public override Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            // Receivers are only stored, and nothing here ever calls OnReceive, whereas Android
            // delivers matching broadcasts to them. The return value is always null, whereas
            // Android returns a matching sticky intent when one exists.
            lock (receivers)
                receivers.Add((receiver, filter));
            return null;
        }

        public override void StartActivity(Intent intent)
        {
            // An intent without a component throws ArgumentException here, whereas Android
            // resolves implicit intents by their action.
            var type = intent?.Component ?? throw new ArgumentException("Intent names no activity", nameof(intent));
            // The activity is built and created on the calling thread before StartActivity
            // returns, whereas Android only queues the launch.
            var activity = (Activity)Activator.CreateInstance(type, nonPublic: true);
            activity.PerformCreate(intent, null);
        }
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public Intent() { }
        public Intent(Context packageContext, Type type) { Component = type; }

        // The activity type this intent starts (Android's ComponentName).
        public Type Component { get; }
        public virtual string Action { get; set; }
        public virtual Bundle Extras { get; set; }
    }

    [Register("android/content/IntentFilter", DoNotGenerateAcw = true)]
    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        public void AddAction(string action) => actions.Add(action);
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
}

namespace Android.Content.Res
{
    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
    }
}
