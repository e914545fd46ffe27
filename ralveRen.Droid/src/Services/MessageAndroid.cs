/*
 * Shows a message as an Android toast from the application context; the two methods differ only in
 * how long it stays on screen.
 */
using Android.Widget;
using ralveRen.Services;

namespace ralveRen.Droid.Services
{
    public class MessageAndroid : IMessage
    {
        public void LongAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show();

        }

        public void ShortAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();

        }
    }
}
