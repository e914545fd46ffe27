/*
 * Starts an Alipay payment on a new thread so AliPayment returns at once; RunPayment passes the
 * order to PayV2 and broadcasts the result dictionary as the "Payed" message.
 */
using Android.App;
using Com.Alipay.Sdk.App;
using ralveRen.Services;
using System.Collections.Generic;
using System.Threading;
using Xamarin.Forms;

namespace ralveRen.Droid.Services
{
    public class AliPay : IAliPay
    {
        string OrderInfo { get; set; }

        public void AliPayment(string info)
        {
            // Set before the thread starts, since RunPayment reads it there.
            OrderInfo = info;
            Thread thread = new Thread(new ThreadStart(RunPayment));
            thread.Start();
        }

        public void RunPayment()
        {
            PayTask task = new PayTask(MainActivity.Instance);
            IDictionary<string, string> result = task.PayV2(OrderInfo, true);
            MessagingCenter.Send(new object(), "Payed", result);
        }
    }
}
