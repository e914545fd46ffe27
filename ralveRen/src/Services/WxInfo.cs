/*
 * Holds the WeChat Pay parameters and shared user state in static fields and signs the request
 * that starts a payment: SecSign fills six parameters, GetSignContent sorts and joins them, then
 * SecSign appends the key, hashes with MD5 and upper-cases the result.
 */
using ralveRen.Utility;
using System.Collections.Generic;
using System.Text;

namespace ralveRen.Services
{
    public static class WxInfo
    {
        #region 支付参数
        public static string AppId = "YOUR_WECHAT_APP_ID";
        public static string PartnerId = "YOUR_WECHAT_PARTNER_ID";
        public static string outkey = "YOUR_WECHAT_API_KEY";
        public static AsyncMsg am_PayResult = new AsyncMsg();//支付结果反馈
        #endregion

        public static WxUserInfo wxUserInfo = new WxUserInfo();//微信用户信息    

        #region 签名加密
        /// <summary>
        /// 生成预支付签名
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        static string GetSignContent(IDictionary<string, string> parameters)
        {
            // Sorting by key puts the pairs in ascending key order; with these keys that is appid,
            // noncestr, package, partnerid, prepayid, timestamp.
            var dic = new SortedDictionary<string, string>(parameters);
            var iterator = dic.GetEnumerator();

            StringBuilder query = new StringBuilder("");
            while (iterator.MoveNext())
            {
                string key = iterator.Current.Key;
                var value = iterator.Current.Value;
                // A pair with an empty key or value is left out, so an empty prepayid or noncestr
                // is simply missing from the signed text.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key).Append("=").Append(value).Append("&");
                }
            }
            // Drops the trailing '&'; if no pair was appended, Length - 1 is -1 and Substring
            // throws ArgumentOutOfRangeException.
            var finalquery = query.ToString().Substring(0, query.Length - 1);
            return finalquery;
        }

        /// <summary>
        /// 调起支付签名
        /// </summary>
        /// <param name="prepayid"></param>
        /// <param name="noncestr"></param>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public static string SecSign(string prepayid, string noncestr, string timestamp)
        {
            IDictionary<string, string> dic = new Dictionary<string, string>
            {
                { "appid",AppId},
                { "partnerid",PartnerId},
                { "prepayid",prepayid},
                { "noncestr",noncestr},
                { "timestamp",timestamp},
                { "package","Sign=WXPay"}
            };

            //验签
            string content = GetSignContent(dic) + "&key=" + outkey;
            // For prepayid p1, noncestr n and timestamp 100, the hashed text is
            // appid=…&noncestr=n&package=Sign=WXPay&partnerid=…&prepayid=p1&timestamp=100&key=…,
            // and ToUpper makes the returned hash upper case.
            string sign = CryptHelper.GetMD5(content).ToUpper();
            return sign;
        }
        #endregion
    }
}
