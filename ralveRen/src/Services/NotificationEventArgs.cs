/*
 * Event payload carrying a Title and a Message string, both null until assigned.
 */
using System;

namespace ralveRen.Services
{
    // 扩展 System.EventArgs 基类。
    public class NotificationEventArgs : EventArgs
    {
        public NotificationEventArgs() { }
        public string Title { get; set; }
        public string Message { get; set; }

    }
}
