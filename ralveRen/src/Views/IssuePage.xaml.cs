/*
 * Gates the page's actions on whether a "userId" key exists in the application properties:
 * signed-in users go on to the task and category pages, others are sent to Login. The page binds
 * to an IssueViewModel, refreshes its user each time it appears, and listens for "Tip" messages
 * from that view model to offer a login prompt.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Account;
using ralveRen.Views.Tasks;
using System;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IssuePage : ContentPage
    {
        public IssueViewModel viewModel;
        public IssuePage()
        {
            InitializeComponent();
            BindingContext = viewModel = new IssueViewModel();
            // Only messages sent by an IssueViewModel reach this handler; the accept button of the
            // alert pushes Login.
            MessagingCenter.Subscribe<IssueViewModel, string>(this, "Tip", async (sender, arg) =>
            {
                if (await DisplayAlert("系统提示", arg, "立即登录", "暂时不用"))
                {
                    await Navigation.PushAsync(new Login());
                }
            });
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                // LoadUser runs on a thread-pool thread, so OnAppearing returns without waiting
                // for it.
                ThreadPool.QueueUserWorkItem((o) => viewModel.LoadUser());
            }
            else
            {
                // Without a stored user, a placeholder User with Stars set to 9 is bound instead.
                viewModel.User = new User() { Stars = 9 };
            }
        }
        void Menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                if (e.CurrentSelection.FirstOrDefault() is Models.Menu Item)
                {
                    Navigation.PushAsync(new TaskCenterPage(Item.Label));
                }
            }
            else
                Navigation.PushAsync(new Login());
            // Clearing the selection lets the same menu item raise SelectionChanged again when
            // tapped next time.
            Menu.SelectedItem = null;
        }
        private void Release_Clicked(object sender, EventArgs e)
        {
            if (Application.Current.Properties.ContainsKey("userId"))
                Navigation.PushAsync(new CategoryPage());
            else
                Navigation.PushAsync(new Login());
        }
    }
}
