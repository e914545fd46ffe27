/*
 * Holds the user's cart items loaded from the server and keeps TotalFee and the select-all flag in
 * step with item checks, quantity changes and deletions. It also turns the checked items into
 * order lines for the order page. Each change recomputes the total from scratch as the sum of
 * Count × SalePrice over the checked items. AllCheck is then set by comparing the checked count
 * with the item count. Most mutating methods share the IsBusy guard, so a call made while another
 * is running returns with no effect; ExecutePlusCommand and ExecuteSubCommand skip that check.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Windows.Input;
using ralveRen.Models;
using ralveRen.Views.Orders;
using RestSharp;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class ShoppingCartViewModel : BaseViewModel
    {
        public ObservableCollection<Shoping> cartItems;
        public ObservableCollection<Shoping> CartItems
        {
            get => cartItems;
            set
            {
                SetProperty(ref cartItems, value);
            }
        }
        public ICommand PyaorderCommand { get; set; }
        public ICommand SwitchSelectCommand { get; set; }

        public decimal totalFee;
        public decimal TotalFee
        {
            get => totalFee;
            set
            {
                SetProperty(ref totalFee, value);
            }
        }

        public bool allCheck;
        public bool AllCheck
        {
            get => allCheck;
            set
            {
                SetProperty(ref allCheck, value);
            }
        }

        /// <summary>
        /// Set true only while SelectedChange assigns AllCheck, then reset; the constructor starts
        /// it false.
        /// </summary>
        public bool Flag;

        public ShoppingCartViewModel()
        {
            Title = "我的购物车";
            AllCheck = false;
            Flag = false;

            TotalFee = new decimal(0);
            CartItems = new ObservableCollection<Shoping>();
            LoadShoppingCarts();
            PyaorderCommand = new Command(() => ExecutePayOrder());
            SwitchSelectCommand = new Command(() => SwitchAllChecked());
        }

        /// <summary>
        /// Sets every item to the opposite of the current AllCheck. For example, two items at 2 ×
        /// 10 and 1 × 5.5 become checked and TotalFee becomes 25.5; switching again unchecks both
        /// and TotalFee becomes 0.
        /// </summary>
        private void SwitchAllChecked()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                decimal total;
                total = 0;
                bool temp = !AllCheck;
                foreach (var item in CartItems)
                {
                    item.IsChecked = temp;
                    if (temp)
                        total += (decimal)(item.Count * item.SalePrice);
                }

                if (!temp)
                {
                    total = 0;
                    AllCheck = false;
                }
                else
                    AllCheck = true;

                TotalFee = total;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// 订单执行页面
        /// </summary>
        private void ExecutePayOrder()
        {
            List<OrderItem> oItems = new List<OrderItem>();
            // One fresh OrderId is shared by every order line, and SalePrice is carried over as
            // DisPrice; if nothing is checked, only a "Hi" prompt is sent.
            Guid id = Guid.NewGuid();
            foreach (var item in CartItems)
            {
                if (item.IsChecked)
                {
                    OrderItem o = new OrderItem
                    {
                        Id = item.Id,
                        Caption = item.Caption,
                        Category = item.Category,
                        CostPrice = item.CostPrice,
                        DisPrice = item.SalePrice,
                        Count = item.Count,
                        MarketPrice = item.MarketPrice,
                        Merchant = item.Merchant,
                        OrderId = id,
                        ProductId = item.ProductId,
                        Specs = item.Specs,
                        Thumb = item.Thumb
                    };
                    oItems.Add(o);
                }
            }
            if (oItems.Count >= 1)
                Application.Current.MainPage.Navigation.PushAsync(new OrderPage(oItems));
            else
                MessagingCenter.Send(new object(), "Hi", "请先选择要购买的商品！");
        }

        /// <summary>
        /// Applies one item's new check state, then recounts; AllCheck becomes true only when every
        /// item is checked, and an empty cart also gives true since 0 equals 0.
        /// </summary>
        internal void SelectedChange(Guid id,bool checkval)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                decimal total;
                total = 0;
                int _select = 0;
                int allline = CartItems.Count;
                foreach (var item in CartItems)
                {
                    if (item.Id == id)
                        item.IsChecked = checkval;
                    if (item.IsChecked)
                    {
                        ++_select;
                        total += (decimal)(item.Count * item.SalePrice);
                    }
                }
                TotalFee = total;
                if (_select == allline)
                {
                    Flag = true;
                    AllCheck = true;
                    Flag = false;
                }
                else {
                    Flag = true;
                    AllCheck = false;
                    Flag = false;
                }
            }
            catch (Exception)
            {
                return;
            }
            finally {
                IsBusy = false;
            }
            
        }

        /// <summary>
        /// 得到选择的项目的价格，以便在结账时使用这个数字
        /// </summary>
        public void ExecutePlusCommand(object id)
        {
            // id must turn into a Guid through ToString; otherwise Guid.Parse throws, and this
            // method has no catch.
            Guid Id = Guid.Parse(id.ToString());
            decimal total;
            total = 0;
            int _select = 0;
            foreach (var item in CartItems)
            {
                if (item.Id == Id)
                {
                    // The quantity changes locally only, with no request; TotalFee moves only if
                    // this item is checked.
                    item.Count += 1;
                }
                if (item.IsChecked)
                {
                    ++_select;
                    total += (decimal)(item.Count * item.SalePrice);
                }
            }
            
            TotalFee = total;
            if (_select == CartItems.Count)
            {
                AllCheck = true;
            }
            else
            {
                AllCheck = false;
            }
         }

        /// <summary>
        /// 得到选择的项目的价格，以便在结账时使用这个数字
        /// </summary>
        public void ExecuteSubCommand(object id)
        {
            Guid Id = Guid.Parse(id.ToString());
            decimal total;
            total = 0;
            int _select = 0;
            foreach (var item in CartItems)
            {
                if (item.Id == Id)
                {
                    // Quantity never drops below 1: an item at Count 1 stays at 1, but the total
                    // and AllCheck are still recomputed.
                    if (item.Count > 1)
                    {
                        item.Count -= 1;
                    }
                }
                if (item.IsChecked)
                {
                    ++_select;
                    total += (decimal)(item.Count * item.SalePrice);
                }
            }
            TotalFee = total;
            if (_select == CartItems.Count)
            {
                AllCheck = true;
            }
            else
            {
                AllCheck = false;
            }
        }

        public void ExecuteDelete(object id)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                Guid Id = Guid.Parse(id.ToString());
                // The item leaves CartItems only after the server answers OK; other statuses and
                // exceptions leave the cart and the total unchanged.
                var request = new RestRequest($"api/Shopings/{Id}", Method.DELETE);
                //执行传值提交方法
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    decimal total;
                    total = 0;
                    int _select = 0;
                    // Iterates a ToList snapshot because removing from the ObservableCollection
                    // while enumerating it would throw.
                    foreach (var item in CartItems.ToList())
                    {
                        if (item.Id == Id)
                        {
                            CartItems.Remove(item);
                        }
                        else
                        {
                            if (item.IsChecked && item.Id != Id)
                            {
                                ++_select;
                                total += (decimal)(item.Count * item.SalePrice);
                            }
                        }
                    }
                    TotalFee = total;
                    // Compared after the removal. For example, with three items, deleting one
                    // while the other two are checked gives 2 == 2 and AllCheck true; deleting the
                    // last item gives 0 == 0 and also true.
                    if (_select == CartItems.Count)
                    {
                        AllCheck = true;
                    }
                    else
                    {
                        AllCheck = false;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// 加载购物车列表
        /// </summary>
        private void LoadShoppingCarts()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Needs a stored userId; a missing key throws and is swallowed, leaving the empty
                // collection created in the constructor.
                var userId = Application.Current.Properties["userId"].ToString();
                var request = new RestRequest($"api/Shopings/getByUser/{userId}");
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Replaces the whole collection instead of filling the existing one, so
                    // bindings see a new CartItems instance.
                    CartItems = System.Text.Json.JsonSerializer.Deserialize<ObservableCollection<Shoping>>(response.Content, options);
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

    }
}
