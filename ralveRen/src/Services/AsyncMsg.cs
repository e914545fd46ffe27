/*
 * Lets callers subscribe to Completion or Cancel and a producer later raise one of them, with a
 * flag recording whether that raise reached any subscriber.
 */
using System;

namespace ralveRen.Services
{
    public class AsyncMsg
    {
        public delegate void AsyncMsgEventHandler(object tag, String e);

        public event AsyncMsgEventHandler Completion;
        public event AsyncMsgEventHandler Cancel;


        public string Tag { get; set; } = "";

        public object TagObj { get; set; } = "";
        /// <summary>
        /// Set only after the subscribed handlers return, so it stays false when nothing is
        /// subscribed or when a handler throws.
        /// </summary>
        public bool IsCompletion = false;
        public bool IsCancel = false;
        public void OnCompletion(object tag, String e)
        {
            // 如果调用方注册了事件处理者，则调用
            if (Completion != null)
            {
                this.Completion(tag, e);
                IsCompletion = true;
            }
        }

        public void OnCompletion()
        {
            OnCompletion(null, "");
        }

        public void OnCancel(object tag, String e)
        {
            //如果调用方注册了事件处理者，则调用
            if (Cancel != null)
            {
                this.Cancel(tag, e);
                // Same rule as IsCompletion: raising with no subscribers leaves IsCancel false.
                IsCancel = true;
            }
        }

        public void OnCancel()
        {
            OnCancel(null, "");
        }

    }
}
