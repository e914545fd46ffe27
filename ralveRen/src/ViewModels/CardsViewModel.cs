/*
 * Manages the current user's payout accounts through the Cards API: loading them, deleting one, or
 * marking one as default. Loading is queued on the thread pool from the constructor, so the view
 * model exists before Cards is filled, and PropertyChanged for Cards fires on that worker thread.
 * Delete and set-default share IsBusy with the load, so either one called while the load is still
 * running returns without doing anything.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Net;
using System.Text.Json;
using System.Threading;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class CardsViewModel : BaseViewModel
    {
        public ObservableCollection<Card> cards;
        public ObservableCollection<Card> Cards
        {
            get => cards;
            set => SetProperty(ref cards, value);
        }

        public CardsViewModel()
        {
            Title = "收款账号";
            // Cards stays null until this background load finishes, and stays null if it fails.
            ThreadPool.QueueUserWorkItem(o => LoadCards());
        }

        public void LoadCards()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // A missing "userId" key throws here; the catch logs it and the finally block
                // still clears IsBusy.
                string unionId = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest($"api/Cards/getById/" + unionId, Method.GET);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Cards = JsonSerializer.Deserialize<ObservableCollection<Card>>(response.Content, options);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        internal void DeleteCard(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest($"api/Cards/{id}", Method.DELETE);
                IRestResponse response = restClient.Execute(request);

                // On success the card is removed from the local collection rather than reloading
                // from the server.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    foreach (var item in Cards)
                    {
                        if (item.Id == id)
                            Cards.Remove(item);
                    }
                }
                else
                {
                    MessagingCenter.Send<object, String>(new object(), "Hi", "操作失败！");
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        internal void SetDefault(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                string unionId = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest($"api/Cards/SetDefault/{unionId}/{id}", Method.POST);
                IRestResponse response = restClient.Execute(request);

                // Success is silent and Cards is not refreshed, so it keeps the values from the
                // last load.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    MessagingCenter.Send<object, String>(new object(), "Hi", "操作失败！");
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
