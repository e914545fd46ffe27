/*
 * Shows a recharge screen bound to a RechargeViewModel, reloads the balance each time the page
 * appears, and opens a PaymentPage only when the entered fee is positive.
 */
using ralveRen.ViewModels;
using ralveRen.Views.Payment;
using System;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RechargePage : ContentPage
    {
        public RechargeViewModel viewModel;
        public RechargePage()
        {
            InitializeComponent();

            BindingContext = viewModel = new RechargeViewModel();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // InitBalance runs on a thread-pool thread so showing the page does not wait for the
            // balance load.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                viewModel.InitBalance();
            });
        }
        private async void Recharge_Clicked(object sender, EventArgs e)
        {
            if (viewModel.Fee > 0)
            {
                // Milliseconds since 1970, as a string, become the third PaymentPage argument.
                TimeSpan ts = DateTime.Now - TimeZoneInfo.ConvertTimeToUtc(new DateTime(1970, 1, 1));
                long timeStamp = (long)ts.TotalMilliseconds;
                await Navigation.PushAsync(new PaymentPage("会员充值", "会员充值", timeStamp.ToString(), viewModel.Fee));
            }
            else
            {
                await DisplayAlert("操作提示", "请输入正确的充值金额！", "确定");
            }
        }
    }
}
