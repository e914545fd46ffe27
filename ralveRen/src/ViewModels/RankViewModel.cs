/*
 * Backs the ranking screen. The constructor sets the default period "今日" and the three choices,
 * and loads a background advert. Rankings load only when FilterData is called with a period.
 * LoadFinance separately fetches the signed-in user's finance figures, and RankData and
 * FinanceData are the shapes those responses are read into.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class RankViewModel : BaseViewModel
    {
        public ObservableCollection<RankData> rankingList;
        public string argument;
        public FinanceData finance;
        public ObservableCollection<RankData> RankingList { get => rankingList; set => SetProperty(ref rankingList, value); }
        public List<string> ArgList { get; set; }
        public string Argument { get => argument; set => SetProperty(ref argument, value); }
        public Advert Advert { get; set; }
        public FinanceData Finance { get => finance; set => SetProperty(ref finance, value); }

        public RankViewModel()
        {
            Title = "接单排行榜";
            Argument = "今日";
            ArgList = new List<string>() { "今日", "本月", "全部" };

            // Only the advert loads here; RankingList stays null until FilterData runs.
            LoadAdverts();
        }

        void LoadAdverts()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // The seat name goes into the route as it stands.
                string loc = "排行背景";
                RestRequest request = new RestRequest($"api/Adverts/getBySeat/{loc}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var data = JsonSerializer.Deserialize<ObservableCollection<Advert>>(response.Content, options);
                    // Only the first advert is kept; an empty list leaves Advert null.
                    if (data.Count > 0)
                    {
                        Advert = data[0];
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

        /// <summary>
        /// Argument changes even when ExecuteQuery returns early because IsBusy is set, so the
        /// shown period can differ from the loaded list.
        /// </summary>
        internal void FilterData(string arg)
        {
            this.Argument = arg;
            this.ExecuteQuery();
        }

        /// <summary>
        /// Has no IsBusy guard and no try, so a missing "userId" key or a failed request throws to
        /// the caller.
        /// </summary>
        public void LoadFinance()
        {
            var userId = Application.Current.Properties["userId"].ToString();

            RestRequest request = new RestRequest($"api/Records/Finance/{userId}", Method.GET);
            IRestResponse response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                this.Finance = JsonSerializer.Deserialize<FinanceData>(response.Content, options);
            }
            else {
                MessagingCenter.Send<object, string>(new object(), "Hi", "获取收入数据失败！");
            }
        }

        void ExecuteQuery()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // The period text itself, such as "本月", is the last route segment.
                RestRequest request = new RestRequest($"api/Schedules/Ranking/{this.Argument}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    this.RankingList = JsonSerializer.Deserialize<ObservableCollection<RankData>>(response.Content, options);
                }
                else { 
                    MessagingCenter.Send<object, string>(new object(), "Hi", "排名数据获取失败！");
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

    }

    /// <summary>
    /// One row of the ranking response, read with the shared serializer options.
    /// </summary>
    public class RankData
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string Avatar { get; set; }
        public int Count { get; set; }
        public decimal Total { get; set; }
    }

    public class FinanceData 
    {
        public decimal Balance { get; set; }
        public decimal AccEarning { get; set; }
        public decimal DayEarning { get; set; }
        public decimal Integral { get; set; }
    }
}
