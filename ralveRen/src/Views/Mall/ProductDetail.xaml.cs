/*
 * Code-behind for a product detail page that builds a ProductDetailViewModel from a product Guid,
 * given to the constructor or supplied as the "productId" query parameter, and binds the page to
 * it. It sizes the comment list from the comment count and rotates the picture carousel on a
 * 5-second timer. Timers are stopped by bumping a shared generation counter on disappearing. Tap
 * handlers switch between the details and comments views, and login-gated buttons open chat or the
 * cart.
 */
using ralveRen.ViewModels;
using Plugin.Media;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
    [QueryProperty(nameof(ProductId), "productId")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetail : ContentPage
    {
        /// <summary>
        /// Carousel position shown by Swiper; reset to 0 whenever a view model is built.
        /// </summary>
        public int Index { get; set; }
        public ProductDetailViewModel viewModel;
        public string productId;
        public string ProductId 
        { 
            get
            {
                return productId;
            }
            set
            {
                // Runs when the "productId" query parameter is applied; the value is unescaped
                // first, and Guid.Parse throws if it is not a valid Guid.
                productId = Uri.UnescapeDataString(value);
                viewModel = new ProductDetailViewModel(Guid.Parse(productId));
                BindingContext = viewModel;
                // Each comment gets 128 units of height with a floor of 128, e.g. 3 comments give
                // 384 and 0 comments give 128.
                int itemHei = viewModel.Comments.Count * 128;
                ComList.HeightRequest = itemHei > 128 ? itemHei : 128;
                Index = 0;
                StartRotation();
            }
        }
        public ProductDetail(Guid id)
        {
            InitializeComponent();
            viewModel = new ProductDetailViewModel(id);
            BindingContext = viewModel;
            int itemHei = viewModel.Comments.Count * 128;
            ComList.HeightRequest = itemHei > 128 ? itemHei : 128;
            Index = 0;
            StartRotation();
            // When the view model sends a "Hi" message, its text is shown in an alert; only the
            // exact success string grows the list by one row and clears the input box.
            MessagingCenter.Subscribe<ProductDetailViewModel, string>(this, "Hi", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                if (arg == "评论成功！")
                {
                    ComList.HeightRequest += 128;
                    ComContent.Text = string.Empty;
                }
            });
        }
        public ProductDetail()
        {
            InitializeComponent();
            MessagingCenter.Subscribe<ProductDetailViewModel, string>(this, "Hi", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                if (arg == "评论成功！")
                {
                    ComList.HeightRequest += 128;
                    ComContent.Text = string.Empty;
                }
            });
        }

        /// <summary>
        /// Identifies the current timer; any timer whose captured value no longer matches stops on
        /// its next tick.
        /// </summary>
        private int timerGeneration;

        private void StartRotation()
        {
            int generation = ++timerGeneration;
            // The timer repeats while the lambda returns true; once the generation moves on, &&
            // short-circuits so ChangeItemFuc is skipped and the timer ends.
            Device.StartTimer(TimeSpan.FromSeconds(5), () => generation == timerGeneration && ChangeItemFuc());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The view model is null when the parameterless constructor ran and no query value has
            // arrived yet.
            if (viewModel != null)
            {
                StartRotation();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Invalidates the running timer instead of cancelling it.
            timerGeneration++;
        }

        private bool ChangeItemFuc()
        {
            // With no pictures (the product did not load), zero or one there is nothing to rotate.
            if (viewModel.Thumbs?.Count >1)
            {
                Index++;
                // Wraps to the start, e.g. with 3 pictures the index goes 0, 1, 2, 0.
                if (Index >= viewModel.Thumbs.Count)
                {
                    Index = 0;
                }
                Swiper.ScrollTo(Index, position: ScrollToPosition.Center);
            }
            // Always true, so only the generation check stops rotation.
            return true;
        }
        private void Store_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new StorePage(viewModel.Product.StoreId));
        }
        private void Call_Tapped(object sender, EventArgs e)
        {
            PhoneDialer.Open(viewModel.Phone);
        }
        /// <summary>
        /// Highlights the tapped tab, dims the other and shows the details panel; CommentTxt_Tapped
        /// does the reverse.
        /// </summary>
        private void DetailTxt_Tapped(object sender, EventArgs e)
        {
            (sender as Label).SetDynamicResource(Label.TextColorProperty, "AccentColor");
            CommentTxt.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
            Details.IsVisible = true;
        }

        private void CommentTxt_Tapped(object sender, EventArgs e)
        {
            (sender as Label).SetDynamicResource(Label.TextColorProperty, "AccentColor");
            DetailTxt.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
            Details.IsVisible = false;
        }

        private async void CustSrv_Clicked(object sender, EventArgs e)
        {
            // A stored "userId" is taken as being logged in; otherwise the login page is pushed
            // instead.
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                Guid woId = Guid.Parse("03ca0e2f-38b8-4afd-83ec-f853aa95acba");
                await Navigation.PushAsync(new ChatPage(woId, "在线客服"));
            }
            else
            {
                await Navigation.PushAsync(new Account.Login());
            }
        }

        private async void ShopCart_Clicked(object sender, EventArgs e)
        {
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                await Navigation.PushAsync(new ShoppingCart());
            }
            else
            {
                await Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }
    }
}
