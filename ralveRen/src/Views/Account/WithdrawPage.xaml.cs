using System;

using ralveRen.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WithdrawPage : ContentPage
    {
        public WithdrawViewModel viewModel;
        public WithdrawPage()
        {
            InitializeComponent();
            viewModel = new WithdrawViewModel();
            BindingContext = viewModel;

            // The handler is registered in the constructor and never unsubscribed here, so it
            // stays live after OnAppearing runs again or the page is popped; it takes "Tip" from
            // this page's own view model only.
            MessagingCenter.Subscribe<WithdrawViewModel, string>(this, "Tip", async (sender, arg) =>
            {
                var answer = await DisplayAlert("系统提示", arg, "立即前往", "暂不设置");
                if (answer)
                {
                    // Cards(true) is the same target as the card tap, letting the user set a card
                    // from the prompt.
                    await Navigation.PushAsync(new Cards(true));
                }
            }, viewModel);
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance so a card chosen on the pushed Cards page shows on return.
            viewModel.LoadDefaultCard();
        }


        private void History_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ApplyListPage());
        }

        private void Cards_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Cards(true));
        }
    }
}
