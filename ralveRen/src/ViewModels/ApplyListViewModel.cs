/*
 * Holds the withdrawal applications returned for the current user id and reloads them when
 * LoadApplyList is called.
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
    public class ApplyListViewModel : BaseViewModel
    {
        public ObservableCollection<ApplyFor> drawList;
        public ObservableCollection<ApplyFor> DrawList
        {
            get => drawList;
            set => SetProperty(ref drawList, value);
        }

        public ApplyListViewModel() : base()
        {
            Title = "提现记录";
            // Starts with an empty collection so bindings have a list before LoadApplyList runs;
            // the constructor does not call it.
            DrawList = new ObservableCollection<ApplyFor>();
        }

        internal void LoadApplyList()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                string id = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest($"api/ApplyFors/getByHost/" + id, Method.GET);
                IRestResponse response = restClient.Execute(request);

                // A non-OK status leaves the previous list in place and shows nothing to the user.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Replaces the collection instance rather than adding to it, so repeated loads
                    // do not accumulate items.
                    DrawList = JsonSerializer.Deserialize<ObservableCollection<ApplyFor>>(response.Content, options);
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
