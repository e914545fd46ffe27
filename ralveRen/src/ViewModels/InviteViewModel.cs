/*
 * Fills the share page with two independent lookups for the signed-in user: the users returned by
 * the Invite endpoint and the single user returned by getRef. Both run at once on pool threads
 * without the IsBusy guard, so their results can arrive in either order.
 */
using ralveRen.Models;
using RestSharp;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Threading;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class InviteViewModel : BaseViewModel
    {
        public User referees;
        public User Referees
        {
            get { return referees; }
            set { SetProperty(ref referees, value); }
        }

        public ObservableCollection<User> users;
        public ObservableCollection<User> Users
        {
            get { return users; }
            set { SetProperty(ref users, value); }
        }
        public InviteViewModel()
        {
            Title = "分享推广";
            ThreadPool.QueueUserWorkItem(o => LoadUsers());
            ThreadPool.QueueUserWorkItem(o => LoadReferees());
        }

        private void LoadReferees()
        {
            var userId = Application.Current.Properties["userId"].ToString();
            var request = new RestRequest($"api/Users/getRef/{userId}");
            var response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                Referees = JsonSerializer.Deserialize<User>(response.Content, options);
            }
            else
            {
                // A failed lookup still yields a non-null, empty User, so bindings to Referees
                // fields show blanks instead of resolving against null.
                Referees = new User();
            }
        }

        private void LoadUsers()
        {
            var userId = Application.Current.Properties["userId"].ToString();
            var request = new RestRequest($"api/Users/Invite/{userId}");
            var response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // Unlike Referees, a non-200 reply leaves Users as it was, which is null until a
                // load succeeds.
                Users = JsonSerializer.Deserialize<ObservableCollection<User>>(response.Content, options);
            }
        }
    }
}
