/*
 * Shows one store's details, products and comments through a StoreViewModel built from the store's
 * Guid. The Guid comes either from the constructor or from the Shell query parameter storeId. The
 * parameter's setter repeats the constructor's setup: it builds the view model, sizes the comment
 * and product lists, and wires the comment tap. A "userId" key in application properties marks a
 * logged-in user; without it the page offers to open Login. Taps hand off to external maps,
 * product detail pages and the phone dialer.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Account;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
    [QueryProperty(nameof(StoreId), nameof(storeId))]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StorePage : ContentPage
    {
        public StoreViewModel viewModel;
        public string storeId;

        public string StoreId
        {
            get
            {
                return storeId;
            }
            set
            {
                storeId = Uri.UnescapeDataString(value);
                // The query value is unescaped before parsing, and Guid.Parse throws
                // FormatException if the text is not a valid Guid.
                Guid id = Guid.Parse(Uri.UnescapeDataString(value));
                viewModel = new StoreViewModel(id);
                this.BindingContext = viewModel;

                // Each comment row gets 128 units, with a floor of 128, so zero or one comment
                // gives 128 and three comments give 384.
                int heigth = 128 * viewModel.Comments.Count;
                ComList.HeightRequest = heigth > 128 ? heigth : 128;

                double count = viewModel.Products.Count;
                // Each product gets 150 units plus a 10-unit gap between rows, so 4 products give
                // 600 + 30 = 630.
                ProductCtl.HeightRequest = 150 * count + 10 * (count - 1);
                this.Pub.Tapped += async (sender, e) =>
                {
                    // A logged-in user gets the comment page as a modal; anyone else is asked
                    // first and sent to Login only on confirm.
                    if (Application.Current.Properties.ContainsKey("userId"))
                    {
                        await Navigation.PushModalAsync(new CommentPage(viewModel.Store.Id));
                    }
                    else if (await this.DisplayAlert("操作提示", "您还没有登录，是否现在登录？", "确定", "取消"))
                    {
                        await Navigation.PushAsync(new Login());
                    }
                };
            }
        }

        public StorePage(Guid storeId)
        {
            InitializeComponent();
            viewModel = new StoreViewModel(storeId);
            this.BindingContext = viewModel;

            int heigth = 128 * viewModel.Comments.Count;
            ComList.HeightRequest = heigth > 128 ? heigth : 128;

            double count = viewModel.Products.Count;
            ProductCtl.HeightRequest = 150 * count + 10 * (count - 1);
            this.Pub.Tapped += async (sender, e) =>
            {
                if (Application.Current.Properties.ContainsKey("userId"))
                {
                    await Navigation.PushModalAsync(new CommentPage(viewModel.Store.Id));
                }
                else if (await this.DisplayAlert("操作提示", "您还没有登录，是否现在登录？", "确定", "取消"))
                {
                    await Navigation.PushAsync(new Login());
                }
            };
            // The view model sends "Choose" with the prompt text, and confirming pushes Login.
            MessagingCenter.Subscribe<StoreViewModel, string>(this, "Choose", async (sender, arg) =>
            {
                var r = await DisplayAlert("温馨提示", arg, "立即登录", "暂时不用");
                if (r)
                {
                    await Navigation.PushAsync(new Login());
                }
            });
        }

        public StorePage()
        {
            InitializeComponent();
            MessagingCenter.Subscribe<StoreViewModel, string>(this, "Choose", async (sender, arg) =>
            {
                var r = await DisplayAlert("温馨提示", arg, "立即登录", "暂时不用");
                if (r)
                {
                    await Navigation.PushAsync(new Login());
                }
            });
        }

        private void Nav_Clicked(object sender, EventArgs e)
        {
            var store = viewModel.Store;
            // Passes the store name and coordinates to the device's map app.
            CrossExternalMaps.Current.NavigateTo(store.Name, store.Latitude, store.Longitude, NavigationType.Default);
        }

        private void Product_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection raises this handler again with an empty selection, which the
            // type check skips.
            if (e.CurrentSelection.FirstOrDefault() is Product product)
            {
                Navigation.PushAsync(new ProductDetail(product.Id));
            }
            // Resetting the selection lets the same product be tapped again.
            ProductCtl.SelectedItem = null;
        }

        private void Phone_Tapped(object sender, EventArgs e)
        {
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                // Only logged-in users get a call record, but the dialer opens either way.
                viewModel.MakeCallRecord();
            }
            PhoneDialer.Open(viewModel.Store.Phone);
        }
    }
}
