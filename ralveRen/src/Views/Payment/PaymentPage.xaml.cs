/*
 * Shows a payment screen whose state lives in a PaymentViewModel built from the constructor's
 * arguments. MessagingCenter messages drive navigation: a "Choose" message from this page's own
 * view model asks the user how payment went, and a "PaySuc" message from any sender returns
 * straight to the root page. Radio button choices are passed to the view model as strings.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace ralveRen.Views.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentPage : ContentPage
    {
        public ViewModels.PaymentViewModel viewModel;
        public PaymentPage(string subtitle, string category, string code, decimal fee)
        {
            InitializeComponent();
            BindingContext = viewModel = new ViewModels.PaymentViewModel(  subtitle,category, code,fee);

            // Passing viewModel as the source means only this page's view model triggers the
            // alert; popping happens only when the user taps the accept button.
            MessagingCenter.Subscribe<ViewModels.PaymentViewModel, string>(this, "Choose",async (sender, arg) =>
            {
                if (await DisplayAlert("支付结果", arg, "支付成功", "支付遇到问题"))
                {
                  await  Navigation.PopToRootAsync();
                }
            }, viewModel);
            // No source filter, so a "PaySuc" from any sender pops this page.
            MessagingCenter.Subscribe<object>(this, "PaySuc",async (sender) =>
             {
                 await Navigation.PopToRootAsync();
             });
        }
        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Taken off its navigation stack, the page is gone, and its view model stops asking for the payment state.
            if (Parent == null)
                viewModel.Closed = true;
        }

        void RadioButton_CheckedChanged(System.Object sender, Xamarin.Forms.CheckedChangedEventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked; acting only on true keeps
            // the deselected option from being reported.
            if (e.Value)
            {
                var radioBtn = sender as RadioButton;
                if (radioBtn != null)
                {
                    var content = radioBtn.BindingContext as string;
                    viewModel.ChangeSelected(content);
                  
                }
            }
        }
    }
}
