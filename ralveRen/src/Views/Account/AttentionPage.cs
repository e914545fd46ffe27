/*
 * Lists the view model's Attention items and opens a store, product or article page for the chosen
 * one, using its Category and HostId, either from the list's selection or from a tap on an item's
 * Grid. A swipe item passes the item's Id to the view model for deletion. InitializeComponent must
 * run before the handler is attached to Atten.
 */
using System;
using System.Linq;
using ralveRen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AttentionPage : ContentPage
    {
        /// <summary>
        /// This one instance is also the BindingContext, so deletes act on the data the page shows.
        /// </summary>
        public AttentionViewModel viewModel;

        public AttentionPage()
        {
            InitializeComponent();
            viewModel = new AttentionViewModel();
            BindingContext = viewModel;
            Atten.SelectionChanged += async (sender, e) =>
            {
                var a = e.CurrentSelection.FirstOrDefault() as Models.Attention;
                if (a != null)
                {
                    // Any other Category opens no page, but the selection is still cleared below.
                    if (a.Category == "店铺")
                    {
                        await Navigation.PushAsync(new Mall.StorePage(a.HostId));
                    }
                    else if (a.Category == "产品")
                    {
                        await Navigation.PushAsync(new Mall.ProductDetail(a.HostId));
                    }
                    else if (a.Category == "文章")
                    {
                        await Navigation.PushAsync(new Article.ArticlePage(a.HostId, "文章详情"));
                    }
                }
                // Clearing the selection lets the same item be picked again. It also raises
                // SelectionChanged with an empty selection, where FirstOrDefault gives null and
                // nothing is pushed.
                Atten.SelectedItem = null;
            };
        }

        void OnDeleteSwipeItemInvoked(object sender, EventArgs e)
        {
            // The swipe item's BindingContext carries the row's Attention.
            var attention = (sender as SwipeItem).BindingContext as Models.Attention;
            viewModel.ExecuteDelete(attention.Id);
        }

        /// <summary>
        /// Uses the same category-to-page mapping as the selection handler, for taps on an item's
        /// Grid, and clears no selection.
        /// </summary>
        private void AttItem_Tapped(object sender, EventArgs e)
        {
            var a = (sender as Grid).BindingContext as Models.Attention;

            if (a != null)
            {
                if (a.Category == "店铺")
                {
                    Navigation.PushAsync(new Mall.StorePage(a.HostId));
                }
                else if (a.Category == "产品")
                {
                    Navigation.PushAsync(new Mall.ProductDetail(a.HostId));
                }
                else if (a.Category == "文章")
                {
                    Navigation.PushAsync(new Article.ArticlePage(a.HostId, "文章详情"));
                }
            }
        }
    }
}
