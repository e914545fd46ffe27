// Stand-in for Mono.Android's Android.OS (Bundle, IBinder, Environment).
// Environment.GetExternalStoragePublicDirectory returns a real folder under env var RALVEREN_STORAGE
// (default: <temp>/ralveren-storage), e.g. <storage>/Pictures.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        public string GetString(string key) => key != null && strings.TryGetValue(key, out var v) ? v : null;
        /// <summary>
        /// A null key throws ArgumentNullException here, whereas Android's Bundle accepts a null
        /// key.
        /// </summary>
        public void PutString(string key, string value) => strings[key] = value;
    }

    [Register("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
    public interface IBinder : IJavaObject
    {
    }

    [Register("android/os/IBinder", DoNotGenerateAcw = true)]
    internal class IBinderInvoker : Java.Lang.Object, IBinder
    {
        public IBinderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/os/Environment", DoNotGenerateAcw = true)]
    public class Environment : Java.Lang.Object
    {
        public static string DirectoryPictures => "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var storage = System.Environment.GetEnvironmentVariable("RALVEREN_STORAGE");
            if (string.IsNullOrEmpty(storage))
                storage = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ralveren-storage");
            return new Java.IO.File(System.IO.Path.Combine(storage, type));
        }
    }
}
