/*
 * Fetches the signed-in user's record once at construction and shows its Balance; Freezed starts
 * at 0 and Fee keeps its default of 0.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class RechargeViewModel : BaseViewModel
    {
        public decimal balance;
        /// <summary>
        /// Raises change notification through SetProperty, so the view updates when InitBalance is
        /// called again.
        /// </summary>
        public decimal Balance { get => balance; set => SetProperty(ref balance, value); }
        public decimal Fee { get; set; }
        public decimal Freezed { get; set; }
        public RechargeViewModel()
        {
            Title = "会员充值";
            Freezed = 0;
            // Runs synchronously in the constructor; any failure, including a missing "userId"
            // key, leaves Balance at 0 with no message.
            InitBalance();
        }

        internal void InitBalance() 
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                string userId = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest($"api/Users/{userId}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    User user = JsonSerializer.Deserialize<User>(response.Content, options);
                    Balance = user.Balance;
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
