/*
 * Shows the user's cards through CardsViewModel and lets them be deleted, edited, added or, when
 * constructed with choose set to true, picked as default. Swipe and button handlers pass a card's
 * Id, or null for a new card, to the view model or to BindingPage.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Cards : ContentPage
    {
        public bool Chooseable { get; set; }
        public CardsViewModel viewModel;
        public Cards(bool choose)
        {
            InitializeComponent();
            Chooseable = choose;
            viewModel = new CardsViewModel();
            BindingContext = viewModel;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so cards changed on BindingPage show up after navigating
            // back.
            viewModel.LoadCards();
        }

        private void OnDeleteSwipeItemInvoked(object sender, EventArgs e)
        { 
            // The swipe item takes its row's Card as its BindingContext.
            Card card= (sender as SwipeItem).BindingContext as Card;
            viewModel.DeleteCard(card.Id);
        }

        private void OnEditSwipeItemInvoked(object sender, EventArgs e)
        {
            Card card = (sender as SwipeItem).BindingContext as Card;
            Navigation.PushAsync(new BindingPage(card.Id));
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new BindingPage(null));

        }

        private void Item_Tapped(object sender, EventArgs e)
        {
            if (Chooseable)
            {
                Card card = (sender as SwipeView).BindingContext as Card;
                if (!card.IsDefault)
                {
                    viewModel.SetDefault(card.Id);
                }
                // Pops the page even when the tapped card was already the default.
                Navigation.PopAsync();
            }
        }
    }
}
