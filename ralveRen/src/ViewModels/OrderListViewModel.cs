/*
 * Loads the signed-in user's orders from the server once, at construction, and exposes them two
 * ways for binding: as a full list and as a view filtered by status. ExcuteQuery fills AllOrders
 * and then calls FilterData with the status passed to the constructor. FilterData rebuilds Orders
 * from AllOrders each time it is called. ConfirmOrder posts a confirmation and then edits the
 * matching Order objects in place; both collections share those objects. IsBusy from the base
 * class guards each server call, so a call made while another is running returns without doing
 * anything.
 */
using ralveRen.Models;
using ralveRen.Views.Account;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class OrderListViewModel : BaseViewModel
    {
        /// <summary>
        /// Status label that the first FilterData call uses. Later calls pass their label as an
        /// argument and do not update this property.
        /// </summary>
        public string CurrentStatus { get; set; }
        /// <summary>
        /// Backing field for Orders. Assigning it directly skips the SetProperty call in the
        /// setter.
        /// </summary>
        public ObservableCollection<Order> orders;
        public ObservableCollection<Order> Orders
        {
            get => orders;
            set => SetProperty(ref orders, value);
        }
        /// <summary>
        /// Tab labels. Each has a matching case in FilterData, and "全部" shows everything.
        /// </summary>
        public List<string> Status { get; set; }
        /// <summary>
        /// Unfiltered result of the last successful query. Orders is either this same instance or a
        /// new collection holding references to its Order objects.
        /// </summary>
        public ObservableCollection<Order> AllOrders { get; set; } = new ObservableCollection<Order>();
        public OrderListViewModel(string status)
        {
            Title = "我的订单";
            CurrentStatus = status;
            Status = new List<string>
            {
                {"全部" },{"未支付" },{"待发货" },{ "待收货" },{ "待评价" },{"退货退款" },{"已完成" }
            };
            // Runs the query synchronously inside the constructor. When construction returns, the
            // orders are loaded, or the lists are left empty on failure.
            ExcuteQuery();
        }

        /// <summary>
        /// Marks the order as finished on the server. Only on a 200 reply does it set FinishTime
        /// and Status on every matching local order; any other reply leaves local data unchanged
        /// and shows nothing. Orders is not re-filtered, so under a tab such as "待收货" the confirmed
        /// order stays listed with its new status until FilterData runs again.
        /// </summary>
        internal void ConfirmOrder(Guid orderId)
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                RestRequest request = new RestRequest($"api/Orders/Confirm/{orderId}", Method.POST);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    foreach (Order order in AllOrders)
                    {
                        if (order.Id == orderId)
                        {
                            order.FinishTime = DateTime.Now;
                            order.Status = "已完成";
                        }
                    }
                    // When Orders is AllOrders itself, this loop visits the same objects again and
                    // sets the same values a second time.
                    foreach (Order order in Orders)
                    {
                        if (order.Id == orderId)
                        {
                            order.FinishTime = DateTime.Now;
                            order.Status = "已完成";
                        }
                    }
                }        
            }
            catch (Exception)
            {
                // Any exception, such as a network failure, is swallowed with no message. The
                // finally block still clears IsBusy.
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        void ExcuteQuery()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                // Indexing a missing "userId" key throws, and the catch below absorbs it, leaving
                // AllOrders empty.
                string userId = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest("api/Orders/getByUser/" + userId, Method.GET);
                IRestResponse response = restClient.Execute(request);
                // A non-200 reply posts a failure text on the "Hi" message with a plain object as
                // sender. Only subscribers registered for sender type object receive it.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Replaces AllOrders with a new collection, parsed with the options field from
                    // the base class.
                    AllOrders = JsonSerializer.Deserialize<ObservableCollection<Order>>(response.Content, options);
                    Orders = AllOrders;
                    FilterData(CurrentStatus);
                }
                else
                    MessagingCenter.Send(new object(), "Hi", "订单获取失败！");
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
        /// "全部" and any unknown label assign AllOrders itself, while each specific tab builds a
        /// fresh collection of matching orders. For example, with three orders of which one has
        /// status "待发货", FilterData("待发货") sets Orders to a new one-item collection.
        /// </summary>
        internal void FilterData(string staStr)
        {
            ObservableCollection<Order> result = new ObservableCollection<Order>();
            switch (staStr)
            {
                case "全部":
                    Orders = AllOrders;
                    break;
                case "未支付":
                    foreach (Order order in AllOrders)
                    {
                        if (order.Status == "未支付")
                            result.Add(order);
                    }
                    Orders = result;
                    break;
                case "待发货":
                    foreach (Order order in AllOrders)
                    {
                        if (order.Status == "待发货")
                            result.Add(order);
                    }
                    Orders = result;
                    break;
                case "待收货":
                    foreach (Order order in AllOrders)
                    {
                        if (order.Status == "待收货")
                            result.Add(order);
                    }
                    Orders = result;
                    break;
                case "待评价":
                    foreach (Order order in AllOrders)
                    {
                        if (order.Status == "待评价")
                            result.Add(order);
                    }
                    Orders = result;
                    break;
                // This tab groups two server statuses, "待退货" and "待退款", under one label.
                case "退货退款":
                    foreach (Order order in AllOrders)
                    {
                        if (order.Status == "待退货" || order.Status == "待退款")
                            result.Add(order);
                    }
                    Orders = result;
                    break;
                case "已完成":
                    foreach (Order order in AllOrders)
                    {
                        if (order.Status == "已完成")
                            result.Add(order);
                    }
                    Orders = result;
                    break;
                // An unrecognised label, including null, falls back to the full list.
                default:
                    Orders = AllOrders;
                    break;
            }
        }
    }
}
