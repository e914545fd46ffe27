// Stand-in for the Alipay Android SDK's PayTask. Billing stand-in: no Alipay wallet is here, so
// every payment answers as not made (status 6001, never 9000 or 10000).
using System.Collections.Generic;
using Android.App;

namespace Com.Alipay.Sdk.App
{
    public class PayTask : Java.Lang.Object
    {
        public PayTask(Activity activity) { }

        public IDictionary<string, string> PayV2(string orderInfo, bool isShowPayLoading)
        {
            return new Dictionary<string, string>
            {
                { "resultStatus", "6001" },
                { "memo", "支付未完成 (payment not made: no Alipay wallet on this machine)" },
                { "result", "" },
            };
        }
    }
}
