/*
 * Platform contract for sending a payment request and for sharing a link with title and
 * description to two targets.
 */
using ralveRen.Models;

namespace ralveRen.Services
{
    public interface IWeChat
    {
        void WXPay(WeChatReqest req);
        void ShareToTimeline(string url,string title,string desc);
        void ShareToSession(string url, string title, string desc);
    }
}
