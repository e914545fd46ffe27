namespace ralveRen.Views.Account
{
    using System;

    using ralveRen.ViewModels;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPassword : ContentPage
    {
        
        public ForgotPasswordViewModel viewModel;

        public ForgotPassword()
        {
            this.InitializeComponent();

            this.BindingContext = this.viewModel = new ForgotPasswordViewModel();
            
            // The subscription has no matching Unsubscribe here, so each page instance stays
            // subscribed to "Navb" after being popped; only messages sent by this page's own
            // view model reach it.
            MessagingCenter.Subscribe<ForgotPasswordViewModel, string>(
                this,
                "Navb", 
                async (sender, arg) =>
                    {
                        await this.DisplayAlert("操作提示", arg, "确定");
                        // Pop only after the alert is dismissed, so the outcome message shows on
                        // this page before returning.
                        await this.Navigation.PopAsync();
                    },
                this.viewModel);

        }

        
    }
}
