/*
 * Holds the state of the order-confirmation screen for a list of order items and runs checkout.
 * The constructor sets up three fixed payment options with the first one selected, loads the
 * user's default address, and wires PaymentCommand to ExecutePaymentAsync. Checkout posts a new
 * order built from Items, Address and the selected payment option. Only after the server replies
 * 201 Created does it call the WeChat, Alipay or balance endpoint that matches the selection.
 * Results are reported through MessagingCenter messages and, for balance payment, by navigating to
 * the order list.
 */
using ralveRen.Models;
using ralveRen.Services;
using ralveRen.Views.Account;
using ralveRen.Views.Orders;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class OrderViewModel : BaseViewModel
    {
        /// <summary>
        /// These public backing fields can be written directly, which skips SetProperty.
        /// ExecutePaymentAsync reads selectedPay through its field.
        /// </summary>
        public Address address;
        public Address Address
        {
            get => address;
            set => SetProperty(ref address, value);
        }
        public List<OrderItem> items;
        public List<OrderItem> Items
        {
            get => items;
            set => SetProperty(ref items, value);
        }
        public ObservableCollection<Paymode> payways;
        public ObservableCollection<Paymode> Payways
        {
            get => payways;
            set => SetProperty(ref payways, value);
        }
        public Paymode selectedPay;

        public Paymode SelectedPay
        {
            get => selectedPay;
            set => SetProperty(ref selectedPay, value);
        }

        public Command PaymentCommand { get; set; }
        public OrderViewModel(List<OrderItem> items)
        {
            Items = items;
            Title = "确认订单";
            // Option names are the keys that ChangeSelected matches and that the switch in
            // ExecutePaymentAsync branches on. Renaming one here needs the same change in that
            // switch. Ids are new GUIDs on every construction.
            Payways = new ObservableCollection<Paymode>
            {
                new Paymode{Id=Guid.NewGuid(),Icon="wechat.png",IsSelected=true,Modified="recommand.png",Name="微信支付",Tip="亿万用户的选择，更安全快捷" },
                new Paymode{Id=Guid.NewGuid(),Icon="alipay.png",IsSelected=false,Modified="hot.png",Name="支付宝支付",Tip="交易便捷，支付方便" },
                new Paymode{Id=Guid.NewGuid(),Icon="balpay.png",IsSelected=false,Modified="vip.png",Name="余额支付",Tip="先充后付，安全实惠" }
            };
            // Keeps SelectedPay in step with the one entry whose IsSelected is true.
            SelectedPay = Payways[0];
            // Runs while IsBusy is still false, so the busy guard does not skip this first address
            // load.
            LoadDefaultAddress();

            PaymentCommand = new Command(async () => await ExecutePaymentAsync());
        }

        /// <summary>
        /// Sets IsSelected on every entry whose Name equals name and clears all others. If no name
        /// matches, every option ends up unselected while SelectedPay keeps its earlier value, and
        /// checkout still uses that earlier choice.
        /// </summary>
        internal void ChangeSelected(string name)
        {
            foreach (Paymode way in Payways)
            {
                if (way.Name == name)
                {
                    way.IsSelected = true;
                    SelectedPay = way;
                }
                else
                    way.IsSelected = false;
            }
        }

        async Task ExecutePaymentAsync()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                decimal totalFee = 0;
                // The order code is the current tick count as text. It is sent as outTradeNo or
                // code to each payment endpoint, which ties the payment to this order.
                string code = DateTime.Now.Ticks.ToString();
                // Total is the sum of each item's DisPrice times its Count; delivery is fixed at zero.
                Items.ForEach(i => totalFee += i.DisPrice * i.Count);
                string userId = Application.Current.Properties["userId"].ToString();
                // Items[0].OrderId.Value throws when Items is empty or the first item has no
                // OrderId, and the catch below then ends checkout silently. A null Address
                // serializes to the JSON text null.
                Order order = new Order
                {
                    Id = Items[0].OrderId.Value,
                    Address = JsonSerializer.Serialize(Address),
                    Code = code,
                    Discount = "暂无优惠",
                    Items = Items,
                    NickName = Application.Current.Properties["userName"].ToString(),
                    UserId = Guid.Parse(userId),
                    OrderTime = DateTime.Now,
                    Paymode = selectedPay.Name,
                    TotalFee = totalFee,
                    ExpressFee = 0,
                    Status = "未支付",
                    Thumb = Application.Current.Properties["avatar"].ToString(),
                    Remark = string.Empty
                };
                var request = new RestRequest("api/Orders", Method.POST);
                string json = JsonSerializer.Serialize(order);
                request.AddJsonBody(json);

                IRestResponse response = restClient.Execute(request);

                // Only 201 Created counts as success. Any other status, including 200, shows the
                // order-creation failure and requests no payment.
                if (response.StatusCode == HttpStatusCode.Created)
                {
                    switch (selectedPay.Name)
                    {
                        case "微信支付":
                            RestRequest query = new RestRequest("api/WeChat/Payment", Method.POST);
                            // WeChat takes the amount as integer cents, and the cast truncates.
                            // For example, two items at 9.50 plus one at 3.00 give 22.00, which is
                            // sent as 2200.
                            query.AddParameter("total", (int)(order.TotalFee * 100), ParameterType.QueryString);
                            query.AddParameter("desc", "商城商品", ParameterType.QueryString);
                            query.AddParameter("outTradeNo", order.Code, ParameterType.QueryString);
                            query.AddParameter("notifyUrl", "https://pay.example/api/WeChat/Noticed", ParameterType.QueryString);
                            query.AddParameter("userId", userId, ParameterType.QueryString);
                            IRestResponse answer = restClient.Execute(query);
                            if (answer.StatusCode == HttpStatusCode.OK)
                            {
                                // This local options hides the base-class field for one parse and
                                // matches the reply's property names in any case.
                                var options = new JsonSerializerOptions
                                {
                                    WriteIndented = true,
                                    PropertyNameCaseInsensitive = true,
                                    PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                                };
                                WeChatReqest info = JsonSerializer.Deserialize<WeChatReqest>(answer.Content, options);

                                // Hands the parsed parameters to the platform's IWeChat
                                // implementation. "Payment" is sent once WXPay returns, and
                                // nothing here waits for a payment result.
                                DependencyService.Get<IWeChat>().WXPay(info);

                                MessagingCenter.Send(this, "Payment", "");
                            }
                            else
                                MessagingCenter.Send(new object(), "Hi", "支付异常！");
                            break;
                        case "支付宝支付":
                            RestRequest alirequest = new RestRequest("api/AliPay/Payment", Method.POST);
                            alirequest.AddParameter("body", "商城商品", ParameterType.QueryString);
                            alirequest.AddParameter("outTradeNo", order.Code, ParameterType.QueryString);
                            // Alipay takes the decimal amount unchanged, unlike WeChat's cents, so
                            // 22.00 is sent as 22.00.
                            alirequest.AddParameter("totalAmount", order.TotalFee, ParameterType.QueryString);
                            alirequest.AddParameter("notifyUrl", "https://pay.example/api/AliPay/Noticed", ParameterType.QueryString);
                            alirequest.AddParameter("productCode", "ralveRen003", ParameterType.QueryString);
                            alirequest.AddParameter("subject", "爱维度订单支付", ParameterType.QueryString);
                            IRestResponse aliresponse = restClient.Execute(alirequest);
                            if (aliresponse.StatusCode == HttpStatusCode.OK)
                            {
                                // Strips every double-quote character from the reply before
                                // passing it on, so a reply sent as a JSON string literal arrives
                                // as bare text.
                                DependencyService.Get<IAliPay>().AliPayment(aliresponse.Content.Replace("\"", ""));
                                MessagingCenter.Send(this, "Payment", "");
                            }
                            else
                                MessagingCenter.Send(new object(), "Hi", "获取服务器支付参数异常！");
                            break;
                        case "余额支付":
                            RestRequest balrequest = new RestRequest("api/Users/OrderPay", Method.POST);
                            balrequest.AddParameter("userId", userId, ParameterType.QueryString);
                            balrequest.AddParameter("code", order.Code, ParameterType.QueryString);
                            // Sends the decimal sum, the same value as order.TotalFee. Any non-200
                            // reply is shown with the insufficient-balance text, whatever its
                            // cause.
                            balrequest.AddParameter("fee", totalFee, ParameterType.QueryString);
                            IRestResponse balresponse = restClient.Execute(balrequest);
                            if (balresponse.StatusCode == HttpStatusCode.OK)
                            {
                                MessagingCenter.Send(new object(), "Hi", "余额支付成功！");
                                // On success, opens OrderList on the "待发货" tab, and this
                                // navigation is awaited before IsBusy clears.
                                await Application.Current.MainPage.Navigation.PushAsync(new OrderList("待发货"));
                            }
                            else
                                MessagingCenter.Send(new object(), "Hi", "余额不足，支付失败！");
                            break;
                        // Reached only when the selected name matches none of the three cases.
                        // Nothing is sent and no message is shown.
                        default:
                            break;
                    }
                }
                else
                    MessagingCenter.Send(new object(), "Hi", "订单生成失败！");
            }
            catch (Exception)
            {
                // Any exception ends checkout with no message. The finally block clears IsBusy, so
                // PaymentCommand can run again.
                return;
            }

            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the default address for the stored user id. If no "userId" is stored, it opens
        /// the Login page instead, without awaiting that navigation. A non-200 reply leaves Address
        /// unchanged, possibly null.
        /// </summary>
        public void LoadDefaultAddress()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                var properties = Application.Current.Properties;
                if (properties.ContainsKey("userId"))
                {
                    string userId = Application.Current.Properties["userId"].ToString();
                    RestRequest request = new RestRequest($"api/Addresses/getDefault/{userId}", Method.GET);
                    IRestResponse response = restClient.Execute(request);
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // Parsed with the base-class options, not the local options used for the
                        // WeChat reply.
                        Address = JsonSerializer.Deserialize<Address>(response.Content, options);
                    }
                }
                else
                    Application.Current.MainPage.Navigation.PushAsync(new Login());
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
