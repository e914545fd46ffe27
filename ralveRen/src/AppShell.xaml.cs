/*
 * Sets up the app's Shell by registering navigation routes for pages and subscribing to three
 * MessagingCenter messages. Through these messages, other code can show an alert, open a task's
 * schedule or report a payment result without holding a reference to the shell. Routes are
 * registered before the subscriptions, so the Task handler can navigate as soon as messages
 * arrive.
 */
using ralveRen.ViewModels.Tasks;
using ralveRen.Views;
using ralveRen.Views.Mall;
using ralveRen.Views.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Xamarin.Forms;

namespace ralveRen
{
    public partial class AppShell : Xamarin.Forms.Shell
    {
        public AppShell()
        {
            InitializeComponent();

            // Route strings must match the ones GoToAsync uses, including the "scheduel" spelling
            // used by the Task handler.
            Routing.RegisterRoute("tasks/details", typeof(TaskDetailsPage));
            Routing.RegisterRoute("tasks/scheduel", typeof(SchedulePage));
            Routing.RegisterRoute("talk", typeof(TalkPage));
            Routing.RegisterRoute("mall", typeof(SalesPage));
            Routing.RegisterRoute("history", typeof(HistoryPage));
            Routing.RegisterRoute("attention", typeof(Views.Account.AttentionPage));
            // Whatever string is sent with "Hi" becomes the alert body unchanged.
            MessagingCenter.Subscribe<Object, string>(this, "Hi", async (sender, args) =>
            {
                await DisplayAlert("操作提示", args, "确定");
            });
            MessagingCenter.Subscribe<Object, string>(this, "Task", async (sender, args) =>
            {
                // The sender must pass a Guid string, because anything else makes Guid.Parse throw
                // before navigation happens.
                Guid taskId = Guid.Parse(args);
                await Shell.Current.GoToAsync($"tasks/scheduel?id={taskId}");
            });
            // A missing resultStatus key is treated the same as any non-9000 status and shows the
            // failure alert.
            MessagingCenter.Subscribe<object, IDictionary<string, string>>(this, "Payed", async (sender, args) =>
            {
                // Only the SDK's status code tells the result: 9000 is a completed payment.
                if (args.TryGetValue("resultStatus", out string status) && status == "9000")
                    await DisplayAlert("操作提示", "支付成功！", "确定");
                else
                    await DisplayAlert("操作提示", "支付失败！", "确定");
            });
        }
    }
}
