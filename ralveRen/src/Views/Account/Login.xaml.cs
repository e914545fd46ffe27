/*
 * Login page. It binds a new LoginViewModel as its context and keeps it in the public viewModel
 * field. The two tap handlers push the Register and ForgotPassword pages onto the navigation
 * stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Login : ContentPage
    {
        public LoginViewModel viewModel;

        public Login()
        {
            InitializeComponent();
            BindingContext = viewModel = new LoginViewModel();
        }

        private void Register_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Register());
        }

        private void ForgotPassword_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ForgotPassword());
        }
    }
}
