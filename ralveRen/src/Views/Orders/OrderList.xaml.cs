/*
 * Code-behind for an order list page: it builds an OrderListViewModel for the given status, binds
 * it, and turns button taps on each order row into view-model calls or navigation to OrderPage or
 * CommentPage. Each button handler reads the tapped Order from the button's BindingContext and
 * does nothing when that is not an Order.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Mall;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Orders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderList : ContentPage
    {
        public OrderListViewModel viewModel;

        public OrderList(string status)
        {
            InitializeComponent();

            viewModel = new OrderListViewModel(status);
            BindingContext = viewModel;
        }

        #region click
        private void Status_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first selected item is used; an empty selection or a non-string item leaves
            // the current filter unchanged.
            var status = e.CurrentSelection.FirstOrDefault() as string;
            if (status != null)
            {
                viewModel.FilterData(status);
            }
        }

        private void Rebuy_Click(object sender, EventArgs e)
        {
            var da = (sender as Button).BindingContext as Order;
            if (da != null)
            {
                // The new list holds the same OrderItem objects as the order, so OrderPage gets
                // its own list but not its own items.
                var items = new List<OrderItem>();
                foreach(var x in da.Items)
                {
                    items.Add(x);
                }
                Navigation.PushAsync(new OrderPage(items));
            }
        }

        private void PayAgain_Click(object sender, EventArgs e)
        {
            var da = (sender as Button).BindingContext as Order;
            if(da != null)
            {
                // Every item gets the same fresh OrderId, written onto the shared OrderItem
                // objects, so the bound order's items change too.
                var id = Guid.NewGuid();
                var items = new List<OrderItem>();
                foreach (var x in da.Items)
                {
                    x.OrderId = id;
                    items.Add(x);
                }
                Navigation.PushAsync(new OrderPage(items));
            }
        }

        private void Confirm_Click(object sender, EventArgs e)
        {
            var da = (sender as Button).BindingContext as Order;
            if (da != null)
            {
                viewModel.ConfirmOrder(da.Id);
            }
        }

        private void Comment_Click(object sender, EventArgs e)
        {
            var da = (sender as Button).BindingContext as Order;
            if (da != null)
            {
                Navigation.PushAsync(new CommentPage(da.Id));
            }
        }
        #endregion
    }
}
