/*
 * Notification contract: set up with Initialize, schedule a titled message and get an int back,
 * and report received messages through the NotificationReceived event.
 */
using System;

namespace ralveRen.Services
{
    public interface INotificationManager
    {
        event EventHandler NotificationReceived;
        void Initialize();
        int ScheduleNotification(string title, string message);
        void ReceiveNotification(string title, string message);
    }
}
