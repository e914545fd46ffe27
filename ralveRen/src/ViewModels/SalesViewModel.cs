/*
 * Loads the promotions page data in the constructor: online products, the carousel adverts and the
 * menu entries for their named seats, one request after another. Adverts and Menus start as empty
 * collections, while Products stays null until its request succeeds.
 */
using System;
using ralveRen.Models;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using RestSharp;

namespace ralveRen.ViewModels
{
    public class SalesViewModel : BaseViewModel
    {
        /// <summary>
        /// These are plain auto-properties, not SetProperty ones, so assigning a new collection
        /// here raises no change notification.
        /// </summary>
        public ObservableCollection<Product> Products { get; set; }
        public ObservableCollection<Menu> Menus { get; set; }
        public ObservableCollection<Advert> Adverts { get; set; }

        public SalesViewModel()
        {
            Title = "促销精选";
            Adverts = new ObservableCollection<Advert>();
            Menus = new ObservableCollection<Menu>();
            // LoadProducts and LoadAdverts each take IsBusy and release it in finally, so running
            // them in sequence does not block the next call.
            LoadProducts();
            LoadAdverts();
            LoadMenus();
        }

        private void LoadProducts ()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest("api/Products/getOnline", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Products = JsonSerializer.Deserialize<ObservableCollection<Product>>(response.Content, options);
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

        /// <summary>
        /// Unlike the other two loaders, it has no IsBusy guard and no try block, so an exception
        /// here reaches the constructor.
        /// </summary>
        private void LoadMenus()
        {
            string seat = "商城菜单";
            RestRequest request1 = new RestRequest("api/Menus/getBySeat/" + seat, Method.GET);
            IRestResponse response1 = restClient.Execute(request1);
            if (response1.StatusCode == HttpStatusCode.OK)
            {
                // A non-OK response leaves the empty collection from the constructor in place.
                Menus = JsonSerializer.Deserialize<ObservableCollection<Menu>>(response1.Content, options);
            }
        }

        private void LoadAdverts()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                string seat = "商城轮播";
                RestRequest request1 = new RestRequest("api/Adverts/getBySeat/" + seat, Method.GET);
                IRestResponse response1 = restClient.Execute(request1);
                if (response1.StatusCode == HttpStatusCode.OK)
                {
                    Adverts = JsonSerializer.Deserialize<ObservableCollection<Advert>>(response1.Content, options);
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
