/*
 * Loads the signed-in user's saved addresses from the REST API into an observable list, and lets
 * the page delete one or mark one as default. The user key comes from
 * Application.Current.Properties["userId"]. Each method runs a synchronous request on the client
 * inherited from BaseViewModel. All three methods share IsBusy, so a call made while another is
 * running returns at once. Failures show up either as a "Hi" message through MessagingCenter or
 * only as a debug log.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class AddressViewModel : BaseViewModel
    {
        public ObservableCollection<Address> addresses;
        /// <summary>
        /// Setting this replaces the whole collection and raises PropertyChanged, so bound lists
        /// rebind to the new instance.
        /// </summary>
        public ObservableCollection<Address> Addresses
        {
            get => addresses;
            set => SetProperty(ref addresses, value);
        }

        public AddressViewModel()
        {
            // Runs synchronously during construction. Addresses is filled when the request
            // succeeds and stays null when it does not.
            LoadAddresses();
            Title = "地址管理";
        }

        public void LoadAddresses()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // A missing "userId" key throws here and is caught below, leaving Addresses as it
                // was.
                string unionId = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest($"api/Addresses/getByUser/{unionId}", Method.GET);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Addresses = JsonSerializer.Deserialize<ObservableCollection<Address>>(response.Content, options);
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

        internal void DeleteAddress(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest($"api/Addresses/{id}", Method.DELETE);
                IRestResponse response = restClient.Execute(request);

                // On success the matching item is removed from the local collection instead of
                // reloading the list from the server.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    foreach (var item in Addresses)
                    {
                        if (item.Id == id)
                            Addresses.Remove(item);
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
                RestRequest request = new RestRequest($"api/Addresses/SetDefault/{unionId}/{id}", Method.POST);
                IRestResponse response = restClient.Execute(request);

                // Only the server changes here; Addresses is not reloaded, so success brings no
                // visible update from this method.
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
