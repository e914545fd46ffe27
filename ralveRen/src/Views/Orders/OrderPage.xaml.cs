/*
 * Order confirmation page that builds an OrderViewModel from the given items, shows them, and
 * passes address and radio-button choices to it. When its view model sends "Payment", the page
 * asks the user to confirm payment and, on confirmation, opens OrderList with "待发货".
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Account;

namespace ralveRen.Views.Orders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderPage : ContentPage
    {
        public OrderViewModel viewModel;
        public OrderPage(List<OrderItem> items)
        {
            InitializeComponent();
            viewModel = new OrderViewModel(items);
            BindingContext = viewModel;
            // DataTemplate calls LoadDataTemplate once per item, and the page itself is passed
            // along in parentValues.
            ItemCtl.ItemTemplate = new DataTemplate(new OrderItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
            // The height is fixed at 100 per item (3 items give 300) and is set only once, so
            // later changes to Items do not resize it.
            ItemCtl.HeightRequest = viewModel.Items.Count * 100;

            // The subscription is never removed here; each page instance receives "Payment"
            // messages from its own OrderViewModel only.
            MessagingCenter.Subscribe<OrderViewModel, string>(this, "Payment", async (sender, arg) =>
            {
                if (await DisplayAlert("提示信息", "在线支付状态确认", "已完成支付", "取消"))
                {
                    await Navigation.PushAsync(new OrderList("待发货"));
                }
            }, viewModel);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, so returning from AddressPage reloads the address.
            viewModel.LoadDefaultAddress();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new AddressPage(true));
        }

        private void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // CheckedChanged also fires on unchecking, so only the newly checked button is acted
            // on.
            if (e.Value)
            {
                RadioButton rb = sender as RadioButton;
                if (rb != null)
                {
                    string abc = rb.BindingContext as string;
                    viewModel.ChangeSelected(abc);
                }
            }
        }
    }
}
