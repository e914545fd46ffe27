using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditAddr : ContentPage
    {
        public EditAddrViewModel viewModel;
        public EditAddr(Guid? id)
        {
            InitializeComponent();
            viewModel = new EditAddrViewModel(id);
            BindingContext = viewModel;

            // The subscription is keyed to this page and is never unsubscribed here, so each new
            // page instance adds another handler for "Choose" messages from any EditAddrViewModel.
            MessagingCenter.Subscribe<EditAddrViewModel, string>(this, "Choose", async (sender, arg) =>
            {
                var answer = await DisplayAlert("操作提示", arg, "确定","取消");
                if (answer)
                {
                    // Location is fetched only when the user confirms.
                    await viewModel.GetLocationAsync();
                }
            });
        }
    }
}
