/*
 * Shows the user's addresses from an AddressViewModel that is reloaded each time the page appears.
 * Swipe items delete an address or open EditAddr for it, and the button opens EditAddr with no id.
 * When the page is built with choose set, tapping an address makes it the default and returns to
 * the previous page.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressPage : ContentPage
    {
        public AddressViewModel viewModel;
        public bool Chooseable { get; set; }

        public AddressPage(bool choose)
        {
            InitializeComponent();
            Chooseable = choose;
            BindingContext = viewModel = new AddressViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reloading here means changes made on a pushed EditAddr page show up once it is
            // popped.
            viewModel.LoadAddresses();
        }
        private void OnDeleteSwipeItemInvoked(object sender, EventArgs e)
        {
            var address = (sender as SwipeItem).BindingContext as Address;
            viewModel.DeleteAddress(address.Id);
        }

        private void OnEditSwipeItemInvoked(object sender, EventArgs e)
        {
            var address = (sender as SwipeItem).BindingContext as Address;
            Navigation.PushAsync(new EditAddr(address.Id));
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            // Passes null in place of an address id.
            Navigation.PushAsync(new EditAddr(null));
        }

        private void Item_Tapped(object sender, EventArgs e)
        {
            // When Chooseable is false, taps do nothing.
            if (Chooseable)
            {
                var address = (sender as SwipeView).BindingContext as Address;
                // An address that is already the default skips SetDefault, but the page still
                // pops.
                if (!address.IsDefault)
                {
                    viewModel.SetDefault(address.Id);
                }
                Navigation.PopAsync();
            }
        }
    }
}
