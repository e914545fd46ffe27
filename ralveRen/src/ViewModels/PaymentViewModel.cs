using ralveRen.Models;
using ralveRen.Services;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    /// <summary>
    /// View model for paying a task deposit ("Task") or a membership top-up ("会员充值") with an
    /// existing code and fee.
    /// </summary>
    public class PaymentViewModel:BaseViewModel
    {
        public string Category { get; set; }
        public string SubTitle { get; set; }
        public string Code { get; set; }
        public decimal Fee { get; set; }
        public bool balVisual;
        public bool BalVisual 
        { 
            get=> balVisual; 
            set => SetProperty(ref balVisual, value);
        }
        public ObservableCollection<Paymode> payways;
        public ObservableCollection<Paymode> Payways 
        { 
            get=>payways;
            set => SetProperty(ref payways, value);
        }
        public Paymode selectedPay;
        public Paymode SelectedPay 
        { 
            get=> selectedPay; 
            set => SetProperty(ref selectedPay, value);
        }

        public Rule Rule { get; set; }

        public bool rateVisual;
        public bool RateVisual
        {
            get => rateVisual;
            set => SetProperty(ref rateVisual, value);
        }

        public decimal seviceFee;
        public decimal ServiceFee
        {
            get => seviceFee;
            set => SetProperty(ref seviceFee, value);
        }

        public System.Windows.Input.ICommand PaymentCommand { get; set; }
        public PaymentViewModel(string subtitle, string category, string code, decimal fee)
        {
            Title = "订单支付";
            Code = code;
            Fee = fee;
            SubTitle = subtitle;
            Category = category;
            // Balance payment is hidden for top-ups.
            BalVisual = !(category == "会员充值");
            Payways = new ObservableCollection<Paymode>
            {
                new Paymode{Id=Guid.NewGuid(),Icon="wechatlarge.png",IsSelected=true,Modified="recommand.png",Name="微信支付",Tip="亿万用户的选择，更安全快捷" },
                new Paymode{Id=Guid.NewGuid(),Icon="alipaylarge.png",IsSelected=false,Modified="hot.png",Name="支付宝支付",Tip="交易便捷，支付方便" },
                new Paymode{Id=Guid.NewGuid(),Icon="balpay.png",IsSelected=false,Modified="vip.png",Name="余额支付",Tip="先充后付，安全实惠" }
            };
            SelectedPay = Payways[0];
            // Only tasks carry a service fee, so the rate rule is fetched just for them.
            if (Category == "Task")
                GetTaskRule();
            PaymentCommand = new Command(async () => await ExecutePaymentAsync());
        }

        private void GetTaskRule()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                string flg = "Task";
                RestRequest request = new RestRequest($"api/Rules/getByFlag/{flg}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Rule = JsonSerializer.Deserialize<Rule>(response.Content, options);
                    if (Rule != null)
                    {
                        // Shown fee is Fee × Rate, e.g. 100 at rate 0.05 gives 5; rounding happens
                        // only at payment time.
                        ServiceFee = Fee * (decimal)Rule.Rate;
                        RateVisual = true;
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
        /// Only SelectedPay changes here; IsSelected flags on the list are left as they were.
        /// </summary>
        internal void ChangeSelected(string name)
        {
            foreach (Paymode way in Payways)
            {
                if (way.Name == name)
                {
                    SelectedPay = way;
                }    
            }
        }

        async Task ExecutePaymentAsync()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                string userId = Application.Current.Properties["userId"].ToString();
                // Throws when invCode is not stored for a top-up; the catch shows the
                // error message.
                string invCode = Category == "Task" ? null : Application.Current.Properties["invCode"].ToString();
                string des = Category == "Task" ? "任务发布金" : invCode + "会员充值";
                decimal totalFee = Fee;
                if (Category == "Task")
                {
                    // Rule is null if the rule fetch failed, which throws here and is reported by
                    // the catch.
                    decimal serviceFee = Fee * (decimal)Rule.Rate;
                    totalFee = totalFee + serviceFee;
                }
                // Rounded to two places, e.g. 100 + 5.555 becomes 105.56, before conversion to fen
                // or yuan.
                totalFee = Math.Round(totalFee, 2);

                switch (SelectedPay.Name)
                {
                    case "微信支付":
                        {
                            // Tasks and top-ups use different notify endpoints so the server can
                            // tell which kind of payment completed.
                            string url = Category == "Task" ? "https://pay.example/api/WeChat/Notify" : "https://pay.example/api/WeChat/CzNotify";
                            RestRequest query = new RestRequest("api/WeChat/Payment", Method.POST);
                            // Total in fen: 105.56 becomes 10556.
                            query.AddParameter("total", (int)(totalFee * 100), ParameterType.QueryString);
                            query.AddParameter("desc", des, ParameterType.QueryString);
                            query.AddParameter("outTradeNo", Code, ParameterType.QueryString);
                            query.AddParameter("notifyUrl", url, ParameterType.QueryString);
                            query.AddParameter("userId", userId, ParameterType.QueryString);
                            IRestResponse answer = restClient.Execute(query);
                            if (answer.StatusCode == HttpStatusCode.OK)
                            {
                                var options = new System.Text.Json.JsonSerializerOptions
                                {
                                    WriteIndented = true,
                                    PropertyNameCaseInsensitive = true,
                                    PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase
                                };
                                WeChatReqest info = System.Text.Json.JsonSerializer.Deserialize<WeChatReqest>(answer.Content, options);

                                DependencyService.Get<IWeChat>().WXPay(info);

                                if (Category == "Task")
                                    Device.StartTimer(TimeSpan.FromSeconds(1), () => QueryPayState());
                                else
                                    MessagingCenter.Send(this, "Choose", "在线支付状态确认");
                            }
                            else
                                MessagingCenter.Send(new object(), "Hi", "请求失败。");
                        }
                        break;
                    case "支付宝支付":
                        {
                            string url = Category == "Task" ? "https://pay.example/api/AliPay/Notify" : "https://pay.example/api/AliPay/CzNotify";
                            RestRequest alirequest = new RestRequest("api/AliPay/Payment", Method.POST);
                            alirequest.AddParameter("body", des, ParameterType.QueryString);
                            alirequest.AddParameter("outTradeNo", Code, ParameterType.QueryString);
                            alirequest.AddParameter("totalAmount", totalFee, ParameterType.QueryString);
                            alirequest.AddParameter("notifyUrl", url, ParameterType.QueryString);
                            alirequest.AddParameter("productCode", "ralveRen001", ParameterType.QueryString);
                            alirequest.AddParameter("subject", "在线支付费用", ParameterType.QueryString);
                            IRestResponse aliresponse = restClient.Execute(alirequest);
                            if (aliresponse.StatusCode == HttpStatusCode.OK)
                            {
                                DependencyService.Get<IAliPay>().AliPayment(aliresponse.Content.Replace("\"", ""));
                                if (Category == "Task")
                                    Device.StartTimer(TimeSpan.FromSeconds(1), () => QueryPayState());
                                else
                                    MessagingCenter.Send(this, "Choose", "在线支付状态确认");
                            }
                            else
                                MessagingCenter.Send(new object(), "Hi", "获取服务器支付参数异常！");
                        }
                        break;
                    case "余额支付":
                        {
                            // Balance pay uses the task endpoint with the rounded total.
                            RestRequest balrequest = new RestRequest("api/Users/TaskPay", Method.POST);
                            balrequest.AddParameter("userId", userId, ParameterType.QueryString);
                            balrequest.AddParameter("code", Code, ParameterType.QueryString);
                            balrequest.AddParameter("fee", totalFee, ParameterType.QueryString);
                            IRestResponse balresponse = restClient.Execute(balrequest);
                            if (balresponse.StatusCode == HttpStatusCode.OK)
                            {
                                MessagingCenter.Send(new object(), "Hi", "余额支付成功！");
                                await Application.Current.MainPage.Navigation.PopToRootAsync();
                            }
                            else
                                MessagingCenter.Send(new object(), "Hi", "余额不足，支付失败！");
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessagingCenter.Send(new object(), "Hi", "异常信息：" + ex.Message);
            }

            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Set by the page once it has left the navigation stack.
        /// </summary>
        public bool Closed { get; set; }

        /// <summary>
        /// Timer callback: returns false to stop polling once the server answers 200 for this code,
        /// after telling the user and returning to the root page, or once the page is closed.
        /// </summary>
        bool QueryPayState()
        {
            if (Closed)
                return false;
            RestRequest request = new RestRequest("api/SuperTasks/Query/" + Code, Method.GET);
            IRestResponse response = restClient.Execute<decimal>(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                MessagingCenter.Send(new object(), "Hi", SelectedPay.Name + "支付成功！");
                Application.Current.MainPage.Navigation.PopToRootAsync();
                return false;
            }
            else
                return true;
        }
    }
}
