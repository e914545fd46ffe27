/*
 * Shows a payment screen bound to a PaymentViewModel built from the fee details; the view model's
 * "Choose" message triggers a result alert, and radio selections go back to it.
 */
using ralveRen.Utility;
using ralveRen.ViewModels;
using System;
using System.Net.Http;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;





namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Payment : ContentPage
    {

        public PaymentViewModel viewModel;


        public Payment(string subtitle, string category, string code,decimal fee)
        {
            InitializeComponent();
            BindingContext = viewModel = new PaymentViewModel(subtitle,category, code, fee);

            // Only messages from this page's own view model are handled; choosing the accept
            // button pops to the root page.
            MessagingCenter.Subscribe<PaymentViewModel,string>(this, "Choose", async (PaymentViewModel sender,string arg) => {
                var result = await DisplayAlert("支付结果", arg, "支付成功","支付遇到问题");
                if(result)
                    await Navigation.PopToRootAsync();
            }, viewModel);
        }


        private void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // Unchecking also raises this event, so only the newly checked button is forwarded.
            if (e.Value)
            {
                var view = sender as RadioButton;
                if (view != null)
                {
                    var value = view.BindingContext as string;
                    viewModel.ChangeSelected(value);
                }
            }
        }
    }
}
