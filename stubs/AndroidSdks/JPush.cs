// Stand-in for the JPush (Jiguang push) Android SDK: init, the registration id and the receiver
// base classes. No push service runs here, so no broadcast reaches the receivers from it.
// The registration id is the device's: env var RALVEREN_PUSH_ID, else one derived from the machine name.
using System;
using System.Security.Cryptography;
using System.Text;
using Android.Content;

namespace CN.Jpush.Android.Api
{
    public class JPushInterface : Java.Lang.Object
    {
        static bool initialized;

        public static void SetDebugMode(bool debug) { }

        public static void Init(Context context) => initialized = true;

        // Empty until Init has registered the device, as on a phone before registration.
        public static string GetRegistrationID(Context context)
        {
            if (!initialized)
                return "";
            var id = Environment.GetEnvironmentVariable("RALVEREN_PUSH_ID");
            if (!string.IsNullOrEmpty(id))
                return id;
            var hash = SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName));
            return Convert.ToHexString(hash).ToLowerInvariant().Substring(0, 19);
        }
    }

    public class NotificationMessage : Java.Lang.Object { }
}

namespace CN.Jpush.Android.Service
{
    public class PushReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent) { }
    }

    public abstract class JPushMessageReceiver : BroadcastReceiver
    {
        // Messages come only from the push service, which does not run here.
        public override void OnReceive(Context context, Intent intent) { }

        public virtual void OnNotifyMessageOpened(Context context, CN.Jpush.Android.Api.NotificationMessage message) { }

        public virtual void OnRegister(Context context, string registrationId) { }
    }
}
