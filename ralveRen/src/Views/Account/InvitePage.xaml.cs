/*
 * Account page that binds to an invite view model and, when the phone element is tapped, dials the
 * referee's mobile number or shows an alert if that number is empty.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;
using Xamarin.Essentials;
namespace ralveRen.Views.Account
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvitePage : ContentPage
    {
        public InvitePage()
        {
            InitializeComponent();
            // The same instance is kept in the field so the tap handler reads the data the page is
            // bound to.
            BindingContext = viewModel = new InviteViewModel();
        }
        public InviteViewModel viewModel;

        private async void Phone_Tapped(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(viewModel.Referees.Mobile))
            {
                PhoneDialer.Open(viewModel.Referees.Mobile);
            }
            else
            {
                await DisplayAlert("操作提示", "暂不支持该功能，请检查联系人电话是否正确", "确定");
            }
        }
    }
}
