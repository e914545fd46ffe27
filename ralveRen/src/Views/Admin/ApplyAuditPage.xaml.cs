using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplyAuditPage : ContentPage
    {
        public ApplyAuditViewModel viewModel;

        public ApplyAuditPage(Guid id)
        {
            InitializeComponent();
            BindingContext = viewModel = new ApplyAuditViewModel(id);

            // The view model sends "Ad" after an approve or refuse: show the result and go back.
            // Only this page's own view model is listened to.
            MessagingCenter.Subscribe<ApplyAuditViewModel, string>(this, "Ad", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PopAsync();
            }, viewModel);
        }
    }
}
