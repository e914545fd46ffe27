/*
 * Code-behind for a shopping cart page that creates a ShoppingCartViewModel and makes it the
 * page's binding context. Row events (swipe delete, minus and plus taps, checkbox changes) are
 * forwarded to the view model by the row's Shoping Id. Each handler takes the row item from the
 * sender's BindingContext.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShoppingCart : ContentPage
    {
        public ShoppingCartViewModel viewModel;


        public ShoppingCart()
        {
            InitializeComponent();

            viewModel = new ShoppingCartViewModel();
            // XAML bindings on this page resolve against this view model.
            BindingContext = viewModel;
        }


        private void OnDeleteSwipeItemInvoked(object sender, EventArgs e)
        {
            var item = ((SwipeItem)sender).BindingContext as Shoping;
            viewModel.ExecuteDelete(item.Id);
        }

        private void OnSubTapped(object sender, EventArgs e)
        {

            var item = ((Label)sender).BindingContext as Shoping;

            // Only the Id is passed to the view model.
            viewModel.ExecuteSubCommand(item.Id);
        }

        private void OnPlusTapped(object sender, EventArgs e)
        {

            var item = ((Label)sender).BindingContext as Shoping;

            viewModel.ExecutePlusCommand(item.Id);
        }
        private void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            var item = ((CheckBox)sender).BindingContext as Shoping;

            // e.Value is the checkbox's new checked state.
            viewModel.SelectedChange(item.Id, e.Value);
        }
    }
}
