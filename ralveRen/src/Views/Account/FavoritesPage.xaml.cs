/*
 * Shows the user's favorites, bound to a FavoriteViewModel, and opens a ProductDetail page for a
 * chosen favorite's HostId. Picking an item in Atten or tapping an item's grid both navigate, and
 * a swipe item deletes through the view model.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Mall;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoritesPage : ContentPage
    {
        public FavoriteViewModel viewModel;
        public FavoritesPage()
        {
            InitializeComponent();
            viewModel = new FavoriteViewModel();
            BindingContext = viewModel;

            // Clearing SelectedItem afterwards lets the same item be picked again; that reset
            // raises this event with an empty selection, which the null check skips.
            Atten.SelectionChanged += async (sender, e) =>
            {
                var selectedProduct = e.CurrentSelection.FirstOrDefault() as Favorite;
                if (selectedProduct != null)
                {
                    await Navigation.PushAsync(new ProductDetail(selectedProduct.HostId));
                }
                ((SelectableItemsView)sender).SelectedItem = null;
            };
        }
        void OnDeleteSwipeItemInvoked(object sender, EventArgs e)
        {
            var student = (sender as SwipeItem).BindingContext as Favorite;
            // The favorite's own Id, not its HostId, selects the record to delete.
            viewModel.ExecuteDelete(student.Id);
        }
        void AttItem_Tapped(object sender, EventArgs e)
        {
            var selectedProduct = (sender as Grid).BindingContext as Favorite;
            if (selectedProduct != null)
            {
                // Not awaited, so the handler returns before the push finishes.
                Navigation.PushAsync(new ProductDetail(selectedProduct.HostId));
            }
        }
    }
}
