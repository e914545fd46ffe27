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

            // The view model sends "Choose" from its constructor, so the page subscribes first and
            // unsubscribes once its own view model is built.
            MessagingCenter.Subscribe<EditAddrViewModel, string>(this, "Choose", async (sender, arg) =>
            {
                var answer = await DisplayAlert("操作提示", arg, "确定","取消");
                if (answer)
                {
                    // Location is fetched only when the user confirms.
                    await viewModel.GetLocationAsync();
                }
            });
            viewModel = new EditAddrViewModel(id);
            MessagingCenter.Unsubscribe<EditAddrViewModel, string>(this, "Choose");
            BindingContext = viewModel;
        }
    }
}
