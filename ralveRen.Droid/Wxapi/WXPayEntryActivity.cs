/*
 * Sends WeChat pay and share requests and receives WeChat's answer. The static Wxpay and Share
 * methods each create and register a fresh API object on the application context and send one
 * request. When WeChat starts this activity, OnCreate builds its own API object and passes the
 * incoming intent to HandleIntent. OnResp reports the outcome to WxInfo.am_PayResult and then
 * closes the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Com.Tencent.Mm.Opensdk.Modelbase;
using Com.Tencent.Mm.Opensdk.Modelmsg;
using Com.Tencent.Mm.Opensdk.Modelpay;
using Com.Tencent.Mm.Opensdk.Openapi;
using ralveRen.Services;

namespace ralveRen.Droid.Wxapi
{
    /// <summary>
    /// WeChat's pay-result activity: WeChat starts &lt;package&gt;.wxapi.WXPayEntryActivity to hand back
    /// the result of a pay request. The static members send pay and share requests to WeChat.
    /// </summary>
    [Activity(Name = "tech.jaltavo.iwedo.wxapi.WXPayEntryActivity", Exported = true, LaunchMode = LaunchMode.SingleTop, Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    public class WXPayEntryActivity : Activity, IWXAPIEventHandler
    {
        IWXAPI api;

        /// <summary>
        /// Every call builds a new API object and registers the app id on it; the object is not
        /// cached.
        /// </summary>
        static IWXAPI CreateApi(Context context)
        {
            var api = WXAPIFactory.CreateWXAPI(context, WxInfo.AppId, false);
            api.RegisterApp(WxInfo.AppId);
            return api;
        }

        public static void Wxpay(WeChatReqest req)
        {
            // Copies each field of the request across unchanged; no field is checked here.
            var pay = new PayReq
            {
                AppId = req.Appid,
                PartnerId = req.Partnerid,
                PrepayId = req.Prepayid,
                NonceStr = req.Noncestr,
                TimeStamp = req.Timestamp,
                PackageValue = req.Package,
                Sign = req.Sign,
            };
            // The method is static, so no activity is at hand and the application context is used
            // instead.
            CreateApi(Application.Context).SendReq(pay);
        }

        public static void ShareToSession(string url, string title, string desc)
        {
            Share(url, title, desc, SendMessageToWX.Req.WXSceneSession);
        }

        public static void ShareToTimeline(string url, string title, string desc)
        {
            Share(url, title, desc, SendMessageToWX.Req.WXSceneTimeline);
        }

        static void Share(string url, string title, string desc, int scene)
        {
            var message = new WXMediaMessage(new WXWebpageObject { WebpageUrl = url })
            {
                Title = title,
                Description = desc,
            };
            // DateTime.Now.Ticks makes the transaction string differ from one call to the next.
            var req = new SendMessageToWX.Req
            {
                Transaction = "webpage" + DateTime.Now.Ticks,
                Message = message,
                Scene = scene,
            };
            CreateApi(Application.Context).SendReq(req);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            api = CreateApi(this);
            // HandleIntent reads the intent WeChat started this activity with and calls OnReq or
            // OnResp on this handler.
            api.HandleIntent(Intent, this);
        }

        public void OnReq(BaseReq req)
        {
        }

        public void OnResp(BaseResp resp)
        {
            // errCode 0 is a completed pay; anything else (-1 error, -2 cancelled) is not.
            if (resp.ErrCode == 0)
                WxInfo.am_PayResult.OnCompletion(resp, resp.ErrStr);
            else
                WxInfo.am_PayResult.OnCancel(resp, resp.ErrStr);
            // The activity has no content of its own, so it closes once the result is passed on,
            // whichever branch ran.
            Finish();
        }
    }
}
