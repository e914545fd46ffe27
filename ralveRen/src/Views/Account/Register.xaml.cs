/*
 * Registration page that binds itself to a new RegisterViewModel and keeps it in a field, so its
 * handlers can go back, open a fixed agreement article, and check the phone number when its entry
 * loses focus.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;

namespace ralveRen.Views.Account
{


   [XamlCompilation(XamlCompilationOptions.Compile)]
   public partial class Register : ContentPage
    {
        public RegisterViewModel viewModel;
        public Register()
        {
            InitializeComponent();
            this.Title = "注册新用户";
            // The bound instance is also stored, so bindings and handlers share one view model.
            this.BindingContext= viewModel = new RegisterViewModel();
            
        }

        private void GoBack_Clicked(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }

        private void TappedGestureRecognizer_Clicked(object sender, EventArgs e)
        {
           var articleId = Guid.Parse("e70d34ec-dabd-4f9c-bad1-ef40446961d3");

          Navigation.PushAsync(new Article.ArticlePage(articleId, "用户协议"));
        }

        private void phone_Unfocused(object sender, FocusEventArgs e)
        {
            // The cast throws unless this handler is wired to an Entry.
            var mphone = ((Entry)sender).Text;
            viewModel.CheckRegStatus(mphone);
        }
    }
}
