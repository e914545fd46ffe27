/*
 * Holds a list of withdrawal applications fetched from a monthly-list endpoint. The constructor
 * only creates an empty DrawList; LoadDrawList must be called separately to fill it, and on
 * success it replaces the whole collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using ralveRen.Models;
using RestSharp;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class DrawListViewModel : BaseViewModel
    {
        public ObservableCollection<ApplyFor> drawList = null;
        public ObservableCollection<ApplyFor> DrawList
        {
            get { return drawList; }
            set { SetProperty(ref drawList, value); }
        }
        public DrawListViewModel()
        {
            Title = "提现列表";
            DrawList = new ObservableCollection<ApplyFor>();
        }

        /// <summary>
        /// IsBusy turns a repeated call during a load into a silent no-op. A non-OK reply sends an
        /// error message and leaves DrawList unchanged, and exceptions are absorbed.
        /// </summary>
        internal void LoadDrawList()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest("api/ApplyFors/getMonthList", Method.GET);
                IRestResponse res = restClient.Execute(request);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    DrawList = JsonSerializer.Deserialize<ObservableCollection<ApplyFor>>(res.Content, options);                    
                }                    
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "加载提现列表失败！");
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
