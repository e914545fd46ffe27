/*
 * Shows an admin start page bound to a new DefaultViewModel, where each tap handler pushes a fresh
 * page onto the navigation stack so Back returns here.
 */
using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DefaultPage : ContentPage
    {
        public DefaultViewModel viewModel;

        public DefaultPage()
        {
            InitializeComponent();

            // The same instance goes into the public field and BindingContext, so outside code
            // reaches the view model the bindings use.
            BindingContext = viewModel = new DefaultViewModel();
        }

        private void Merchant_Tapped(object sender, EventArgs e)
        {
            // The push is not awaited, so the handler returns before navigation completes.
            Navigation.PushAsync(new MerchantPage("待审核"));
        }

        private void VTask_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new UserTaskPage("待审核"));
        }

        private void User_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new MembersPage());
        }

        private void Finance_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new FinancePage());
        }

        private void Arbitration_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ArbitratePage());
        }
    }
}
