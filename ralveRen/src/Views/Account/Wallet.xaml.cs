/*
 * Shows a wallet page bound to a WalletViewModel created once per page instance. Each time the
 * page appears, it queues the base appearing logic and the view model's LoadUsers call onto
 * thread-pool threads. Tap handlers push the withdraw, application list, records, validation or
 * recharge pages.
 */
using ralveRen.ViewModels;
using System;
using System.Threading;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Wallet : ContentPage
    {
        public WalletViewModel viewModel;
        public Wallet()
        {
            InitializeComponent();
            viewModel = new WalletViewModel();
            BindingContext = viewModel;
            
        }
        protected override void OnAppearing()
        {
            // Both work items run on thread-pool threads, so their relative order is not fixed and
            // OnAppearing returns before either finishes.
            ThreadPool.QueueUserWorkItem(o =>
            {
                base.OnAppearing();
            });
            ThreadPool.QueueUserWorkItem(o =>
            {
                viewModel.LoadUsers();
            });
        }
        private void WidthDraw_Tapped(object sender, EventArgs e)
        {
            // This handler and Withdraw_Tapped both open a fresh WithdrawPage; PushAsync is not
            // awaited.
            Navigation.PushAsync(new WithdrawPage());
        }
        private void WdRecord_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ApplyListPage());
        }
        private void Records_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Records());
        }
        private void Auth_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Validate());
        }
        private void Withdraw_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new WithdrawPage());
        }
        private void Recharge_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new RechargePage());
        }
    }
}
