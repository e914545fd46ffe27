// Stand-in for the WeChat (Tencent) open SDK for Android: requests, responses, messages and IWXAPI.
// Billing stand-in: WeChat is not installed here, so a pay request is answered as the WeChat app
// answers a pay that was not done: it starts the app's pay-result activity (<package>.wxapi.WXPayEntryActivity,
// here the WXPayEntryActivity class in a namespace ending in .Wxapi) with the response in the intent's
// extras (command type pay, errCode -2, errStr), and HandleIntent hands that response to the handler.
// A share request prints what would be shared.
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Tencent.Mm.Opensdk.Modelbase;
using Com.Tencent.Mm.Opensdk.Modelmsg;
using Com.Tencent.Mm.Opensdk.Modelpay;
using Com.Tencent.Mm.Opensdk.Utils;

namespace Com.Tencent.Mm.Opensdk.Modelbase
{
    public abstract class BaseReq : Java.Lang.Object
    {
        public string Transaction { get; set; }
        public abstract int Type { get; }
    }

    public abstract class BaseResp : Java.Lang.Object
    {
        public int ErrCode { get; set; }
        public string ErrStr { get; set; }
        public abstract int Type { get; }
    }
}

namespace Com.Tencent.Mm.Opensdk.Modelpay
{
    public class PayReq : BaseReq
    {
        public string AppId { get; set; }
        public string PartnerId { get; set; }
        public string PrepayId { get; set; }
        public string NonceStr { get; set; }
        public string TimeStamp { get; set; }
        public string PackageValue { get; set; }
        public string Sign { get; set; }
        public override int Type => PayResp.CommandPay;
    }

    public class PayResp : BaseResp
    {
        internal const int CommandPay = 5;
        public override int Type => CommandPay;
    }
}

namespace Com.Tencent.Mm.Opensdk.Modelmsg
{
    public class SendMessageToWX : Java.Lang.Object
    {
        public class Req : BaseReq
        {
            public const int WXSceneSession = 0;
            public const int WXSceneTimeline = 1;
            public const int WXSceneFavorite = 2;

            public WXMediaMessage Message { get; set; }
            public int Scene { get; set; }
            public override int Type => 2;
        }
    }

    public class WXMediaMessage : Java.Lang.Object
    {
        public interface IMediaObject : IJavaObject { }

        public WXMediaMessage() { }
        public WXMediaMessage(IMediaObject mediaObject) { MediaObject = mediaObject; }

        public string Title { get; set; }
        public string Description { get; set; }
        public IMediaObject MediaObject { get; set; }
    }

    public class WXWebpageObject : Java.Lang.Object, WXMediaMessage.IMediaObject
    {
        public WXWebpageObject() { }
        public WXWebpageObject(string url) { WebpageUrl = url; }

        public string WebpageUrl { get; set; }
    }
}

namespace Com.Tencent.Mm.Opensdk.Utils
{
    // The SDK's log; here it prints to standard output.
    public class Log : Java.Lang.Object
    {
        public static void I(string tag, string msg) => Console.WriteLine($"I/{tag}: {msg}");
    }
}

namespace Com.Tencent.Mm.Opensdk.Openapi
{
    public interface IWXAPIEventHandler : IJavaObject
    {
        void OnReq(BaseReq req);
        void OnResp(BaseResp resp);
    }

    public interface IWXAPI : IJavaObject
    {
        bool RegisterApp(string appId);
        bool SendReq(BaseReq req);
        bool HandleIntent(Intent intent, IWXAPIEventHandler handler);
    }

    public class WXAPIFactory : Java.Lang.Object
    {
        /// <summary>
        /// The appId and checkSignature arguments are ignored, so every call returns the same kind
        /// of API whatever the id, unlike the SDK, which keeps the app id for the requests it
        /// sends.
        /// </summary>
        public static IWXAPI CreateWXAPI(Context context, string appId, bool checkSignature) => new WXApi(context);
    }

    sealed class WXApi : Java.Lang.Object, IWXAPI
    {
        const string Tag = "MicroMsg.SDK";
        const string KeyType = "wxapi_command_type", KeyErrCode = "wxapi_errcode", KeyErrStr = "wxapi_errstr";
        const int ErrUserCancel = -2;

        readonly Context context;

        public WXApi(Context context) { this.context = context; }

        public bool RegisterApp(string appId) => true;

        public bool SendReq(BaseReq req)
        {
            switch (req)
            {
                case PayReq pay:
                    return AnswerNotPaid(pay);
                case SendMessageToWX.Req share:
                    var scene = share.Scene == SendMessageToWX.Req.WXSceneTimeline ? "timeline" : "session";
                    var url = (share.Message?.MediaObject as WXWebpageObject)?.WebpageUrl;
                    Log.I(Tag, $"share to WeChat {scene}: {share.Message?.Title} | {share.Message?.Description} | {url}");
                    return true;
                default:
                    return false;
            }
        }

        bool AnswerNotPaid(PayReq pay)
        {
            var entry = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => t.Name == "WXPayEntryActivity" && t.Namespace != null && t.Namespace.EndsWith(".Wxapi")
                    && typeof(Android.App.Activity).IsAssignableFrom(t));
            if (entry == null)
                return false;
            var extras = new Bundle();
            extras.PutString(KeyType, PayResp.CommandPay.ToString());
            extras.PutString(KeyErrCode, ErrUserCancel.ToString());
            extras.PutString(KeyErrStr, "WeChat is not installed on this machine: the payment was not made");
            context.StartActivity(new Intent(context, entry) { Extras = extras });
            return true;
        }

        public bool HandleIntent(Intent intent, IWXAPIEventHandler handler)
        {
            var extras = intent?.Extras;
            // Only pay responses reach the handler here; the SDK's HandleIntent also hands on
            // responses of other command types, such as the result of a share.
            if (extras == null || handler == null || extras.GetString(KeyType) != PayResp.CommandPay.ToString())
                return false;
            handler.OnResp(new PayResp
            {
                ErrCode = int.Parse(extras.GetString(KeyErrCode)),
                ErrStr = extras.GetString(KeyErrStr),
            });
            return true;
        }
    }
}
