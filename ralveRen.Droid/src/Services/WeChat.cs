/*
 * Forwards WeChat sharing and payment requests to static methods of WXPayEntryActivity, and is
 * registered as the Xamarin.Forms dependency for IWeChat. Each call catches any exception thrown
 * while starting the request and shows its message in a long toast instead of passing it on, so
 * the caller gets no sign of failure other than the toast.
 */
using Android.Util;
using ralveRen.Droid.Wxapi;
using ralveRen.Services;
using System;
using Xamarin.Forms;
using Plugin.CurrentActivity;
using Java.Util;
using Android.Content;
using Android.Widget;
using Java.Net;
using Android.Graphics;
using Com.Tencent.Mm.Opensdk.Modelbase;
using Com.Tencent.Mm.Opensdk.Modelpay;
using Com.Tencent.Mm.Opensdk.Modelmsg;
using Com.Tencent.Mm.Opensdk.Openapi;
using Com.Tencent.Mm.Opensdk.Utils;
using Android.Text;
using Android.Text.Style;

[assembly: Dependency(typeof(ralveRen.Droid.Services.WeChat))]
namespace ralveRen.Droid.Services
{
    class WeChat : IWeChat
    {
        /// <summary>
        /// Read on each use, so a toast goes to whichever activity is current when the failure
        /// happens rather than one captured earlier.
        /// </summary>
        static Context CurrentContext
        {
            get { return CrossCurrentActivity.Current.Activity; }
        }

        public void ShareToSession(string url, string title, string desc)
        {
            try
            {
                WXPayEntryActivity.ShareToSession(url, title, desc);
            }
            catch (Exception ex)
            {
                Toast.MakeText(CurrentContext, "分享到会话异常:" + ex.Message, ToastLength.Long).Show();
            }
        }

        public void ShareToTimeline(string url, string title, string desc)
        {
            try
            {
                WXPayEntryActivity.ShareToTimeline(url, title, desc);
            }
            catch (Exception ex)
            {
                Toast.MakeText(CurrentContext, "分享到朋友圈异常:" + ex.Message, ToastLength.Long).Show();
            }
        }

        public void WXPay(WeChatReqest wxreq)
        {
            try
            {
                WXPayEntryActivity.Wxpay(wxreq);
            }
            catch (Exception ex)
            {
                Toast.MakeText(CurrentContext, "支付异常:" + ex.Message, ToastLength.Long).Show();
            }
        }             
    }
}
