/*
 * Loads the current user's submitted feedback once, from the constructor. The userId lookup sits
 * inside the try, so a missing key or any other failure is absorbed and FeedBacks stays null. It
 * also stays null on a non-OK reply, and no error message is sent in either case.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using ralveRen.Models;
using System.Text.Json;
using RestSharp;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class FeedListViewModel : BaseViewModel
    {
        public ObservableCollection<Feedback> feedbacks = null;
        public ObservableCollection<Feedback> FeedBacks
        {
            get { return feedbacks; }
            set { SetProperty(ref feedbacks, value); }
        }
        public FeedListViewModel()
        {
            Title = "我的反馈";
            LoadFeedBacks();
        }

        private void LoadFeedBacks()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                string userid = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest("api/Feedbacks/getByUserId/"+userid, Method.GET);
                IRestResponse res = restClient.Execute(request);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    FeedBacks = JsonSerializer.Deserialize<ObservableCollection<Feedback>>(res.Content, options);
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
