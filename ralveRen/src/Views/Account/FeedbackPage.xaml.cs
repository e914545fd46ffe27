using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedbackPage : ContentPage
    {
        public FeedbackViewModel viewModel;
        public FeedbackPage()
        {
            InitializeComponent();
            // The XAML bindings and SaveFeedCommand resolve against this view model.
            BindingContext = viewModel = new FeedbackViewModel();

            // This page's FeedbackViewModel sending "Nav" triggers this; the notice is awaited before
            // popping so the page closes only after dismissal.
            MessagingCenter.Subscribe<FeedbackViewModel, string>(this, "Nav", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PopAsync();
            }, viewModel);
        }

        private void History_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new FeedListPage());
        }
    }
}
