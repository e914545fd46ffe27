/*
 * Receives JPush broadcasts. NotificationReceiver is declared through its attributes and is also
 * registered at runtime by MainActivity.InitPushNotification. After the base PushReceiver handles
 * each intent, it branches on the action and reads the JPush extra string. MyReceiver hands its
 * open and register events straight to JPushMessageReceiver.
 */
using Android.Content;
using CN.Jpush.Android.Api;
using CN.Jpush.Android.Service;
using Log = Android.Util.Log;
using Android.App;

namespace ralveRen.Droid
{
    [BroadcastReceiver]
    [IntentFilter(new[] { "cn.jpush.android.intent.REGISTRATION" }, Categories = new[] { "tech.jaltavo.iwedo" })]
    [IntentFilter(new[] { "cn.jpush.android.intent.MESSAGE_RECEIVED" }, Categories = new[] { "tech.jaltavo.iwedo" })]
    [IntentFilter(new[] { "cn.jpush.android.intent.NOTIFICATION_RECEIVED" }, Categories = new[] { "tech.jaltavo.iwedo" })]
    [IntentFilter(new[] { "cn.jpush.android.intent.NOTIFICATION_OPENED" }, Categories = new[] { "tech.jaltavo.iwedo" })]
    [IntentFilter(new[] { "cn.jpush.android.intent.CONNECTION" }, Categories = new[] { "tech.jaltavo.iwedo" })]
    class NotificationReceiver : PushReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            base.OnReceive(context, intent);
            // The first two checks are separate ifs, so every intent is tested against each
            // action; only MESSAGE_RECEIVED and NOTIFICATION_RECEIVED form an if/else pair.
            if (intent.Action == "cn.jpush.android.intent.NOTIFICATION_OPENED")
            {
                var bundle = intent.Extras;
                var extras = bundle.GetString("cn.jpush.android.EXTRA");
                Log.Debug(nameof(NotificationReceiver), $"NotificationReceiver - OnReceive - NOTIFICATION_OPENED");
            }
            if (intent.Action == "cn.jpush.android.intent.REGISTRATION")
            {
                var regId = JPushInterface.GetRegistrationID(context);
            }
            if ("cn.jpush.android.intent.MESSAGE_RECEIVED".Equals(intent.Action))
            {
                try
                {
                    // The extra is parsed as a JSON object and its "Param" and "Data" strings are
                    // read. If a key is absent GetString throws, and the catch logs the message so
                    // the receiver does not crash.
                    var bundle = intent.Extras;
                    var extras = bundle.GetString("cn.jpush.android.EXTRA");
                    var json = new Org.Json.JSONObject(extras);
                    var Title = json.GetString("Param");
                    var Content = json.GetString("Data");
                }
                catch (System.Exception ex)
                {
                    Log.Debug(nameof(NotificationReceiver), $"NotificationReceiver - OnReceive - MESSAGE_RECEIVED: {ex.Message}");
                }
            }
            else if ("cn.jpush.android.intent.NOTIFICATION_RECEIVED".Equals(intent.Action))
            {
                var bundle = intent.Extras;
                var extras = bundle.GetString("cn.jpush.android.EXTRA");
            }
        }
    }


    [BroadcastReceiver]
    [IntentFilter(new[] { "cn.jpush.android.intent.RECEIVE_MESSAGE" }, Categories = new[] { "tech.jaltavo.iwedo" })] //必须要设置
    public class MyReceiver : JPushMessageReceiver
    {
        public override void OnNotifyMessageOpened(Context p0, NotificationMessage p1)
        {
            base.OnNotifyMessageOpened(p0, p1);
        }

        public override void OnRegister(Context p0, string p1)
        {

            base.OnRegister(p0, p1);
        }
    }
}
