/*
 * Code-behind for a conversation list page that binds a TalkViewModel and reloads it each time the
 * page appears, but only when a "userId" is stored in the application properties. Tapping a reply
 * opens its chat, the service button opens a fixed chat or the login page, and swiping deletes a
 * conversation and then reloads the list.
 */
using System;
using System.Linq;
using ralveRen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TalkPage : ContentPage
    {
        public TalkViewModel viewModel;

        public TalkPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new TalkViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                // The query runs on a thread-pool thread, so the page can appear without waiting
                // for it.
                System.Threading.ThreadPool.QueueUserWorkItem((o) =>
                {
                    viewModel.ExecuteQuery();
                });
            }
        }

        private void MsgList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectMsg = e.CurrentSelection.FirstOrDefault() as ReplyMessage;
            if (selectMsg != null)
            {
                Navigation.PushAsync(new ChatPage(selectMsg.Id, selectMsg.UserName));
            }
            // Clearing the selection lets the same row be tapped again; the SelectionChanged event
            // it raises carries no item, so the null check skips navigation.
            MsgList.SelectedItem = null;
        }

        private async void CallSrv_Clicked(object sender, EventArgs e)
        {
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                Guid toId = Guid.Parse("03ca0e2f-38b8-4afd-83ec-f853aa95acba");
                await Navigation.PushAsync(new ralveRen.Views.ChatPage(toId, "在线客服"));
            }
            else
            {
                await Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        void OnDeleteSwipeItemInvoked(object sender, EventArgs e)
        {
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                var item = (sender as SwipeItem)?.BindingContext as ReplyMessage;
                // The stored userId must parse as a Guid, or Guid.Parse throws.
                string ownerid = Application.Current.Properties["userId"].ToString();
                viewModel.DeleteTalk(Guid.Parse(ownerid), item.Id);
                // Unlike OnAppearing, this reload runs on the calling thread, after the delete
                // returns.
                viewModel.ExecuteQuery();
            }
        }
    }
}
