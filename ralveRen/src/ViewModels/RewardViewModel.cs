/*
 * Fills an invitation and share screen. The constructor loads a background advert synchronously.
 * When a user id is stored, it then fetches the invite statistics on a thread-pool thread and the
 * QR code synchronously. Without a stored user id it shows zero statistics.
 */
using System;
using Xamarin.Forms;
using System.Threading;
using System.Text.Json;
using RestSharp;
using System.Net;
using ralveRen.Models;
using System.Collections.ObjectModel;
namespace ralveRen.ViewModels
{

    /// <summary>
    /// Invitation statistics for one user, filled from the server JSON: how many people were
    /// invited and the earnings from them.
    /// </summary>
    public class InvInfo
    {
        public int InvCount { get; set; }
        public decimal TotalEarning { get; set; }
    }
    public class RewardViewModel : BaseViewModel
    {
        public string QrCode { get; set; }
        public InvInfo invInfo;
        /// <summary>
        /// SetProperty lets the view see InvInfo change even when the background thread assigns it.
        /// </summary>
        public InvInfo InvInfo { get { return invInfo; } set { SetProperty(ref invInfo, value); } }
        public Advert Advert { get; set; }

        public RewardViewModel()
        {
            Title = "邀请分享";
            LoadAdverts();
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                // LoadInfoes runs on another thread, so InvInfo may still be null when the
                // constructor returns.
                ThreadPool.QueueUserWorkItem(o => LoadInfoes()); //带参数异步线程
                // LoadQrCode skips the IsBusy guard, so it is not blocked while LoadInfoes holds
                // the flag.
                LoadQrCode();
            }
            else
            {
                InvInfo = new InvInfo()
                {
                    InvCount = 0,
                    TotalEarning = 0
                };
            }
        }

        private void LoadAdverts()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                string seat = "邀请背景";
                RestRequest request1 = new RestRequest("api/Adverts/getBySeat/" + seat, Method.GET);
                IRestResponse response1 = restClient.Execute(request1);
                if (response1.StatusCode == HttpStatusCode.OK)
                {
                    ObservableCollection<Advert> oc = JsonSerializer.Deserialize<ObservableCollection<Advert>>(response1.Content, options);
                    if (oc.Count > 0)
                    {
                        // Only the first advert for the seat is used, and an empty list leaves
                        // Advert null.
                        Advert = oc[0];
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }
        private void LoadQrCode()
        {
            string userId = Application.Current.Properties["userId"].ToString();
            RestRequest request1 = new RestRequest("api/Users/getQrCode/" + userId, Method.GET);
            IRestResponse response1 = restClient.Execute(request1);
            if (response1.StatusCode == HttpStatusCode.OK)
            {
                // Every double-quote character is removed from the raw body, so a JSON string body
                // such as "\"abc\"" becomes abc.
                QrCode = response1.Content.Replace("\"", "");
            }
        }
        private void LoadInfoes ()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                string userId = Application.Current.Properties["userId"].ToString();
                RestRequest request1 = new RestRequest("api/Users/getInvInfo/" + userId, Method.GET);
                IRestResponse response1 = restClient.Execute(request1);
                if (response1.StatusCode == HttpStatusCode.OK)
                {
                    InvInfo = JsonSerializer.Deserialize<InvInfo>(response1.Content, options);
                }
                else
                {
                    MessagingCenter.Send(new Object(), "Hi", "邀请数据获取失败！");
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
