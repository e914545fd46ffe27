/*
 * Shows one store with its details, albums, products and comments, and lets the user follow the
 * store or log a call to it. The constructor loads everything synchronously and in a fixed order.
 * LoadStore comes first because the album and comment loaders build their URLs from Store.Id;
 * albums, comments and products follow. Each loader takes IsBusy and releases it in finally, so
 * these back-to-back calls do not block one another, but a call made while another is still
 * running returns without doing anything. A failed request or an exception leaves the target
 * property unchanged and shows no message.
 */
using ralveRen.Models;
using ralveRen.Services;
using System;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class StoreViewModel : BaseViewModel
    {
        public Store Store { get; set; }
        /// <summary>
        /// Albums and Products are plain auto-properties that raise no change notification, so a
        /// view sees whatever they hold when it binds. Comments notifies through SetProperty.
        /// </summary>
        public ObservableCollection<Album> Albums { get; set; }
        public ObservableCollection<Product> Products { get; set; }
        private ObservableCollection<Comment> comments;

        public ObservableCollection<Comment> Comments
        {
            get => comments;
            set { SetProperty(ref comments, value); }
        }
        public Command ViewComand { get; set; }
        public Command AttentionCommand { get; set; }
        public StoreViewModel(Guid storeId)
        {
            Title = "店铺主页";

            Comments = new ObservableCollection<Comment>();
            // LoadStore must run before ExecuteLoadAlbums and ExecuteLoadComments, because both
            // read Store.Id.
            LoadStore(storeId);
            // The command parameter is turned into text and passed as the link query value of the
            // "viewer" Shell route. A null parameter throws on ToString.
            ViewComand = new Command(async (arg) => await ExecuteNavCommand(arg.ToString()));
            AttentionCommand = new Command(() => { ExecuteAttentionCommand(); });
            ExecuteLoadAlbums();
            ExecuteLoadComments();
            ExecuteLoadProducts(storeId);
        }
        /// <summary>
        /// Uses the storeId argument directly, so, unlike the album and comment loaders, it does
        /// not depend on Store having loaded.
        /// </summary>
        private void ExecuteLoadProducts(Guid storeId)
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                var request = new RestSharp.RestRequest($"api/Products/getByStore/{storeId}", RestSharp.Method.GET);

                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Products = System.Text.Json.JsonSerializer.Deserialize<ObservableCollection<Product>>(response.Content, options);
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
        /// Logs a call to this store as a zero-amount Record for the signed-in user, using the
        /// store's Name and Thumb. "userId" is read through the indexer, so without a signed-in
        /// user it throws, the catch ends the call and nothing is posted. Only a reply other than
        /// 201 Created shows a message; success is silent.
        /// </summary>
        internal void MakeCallRecord()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                var callRecord = new Record();
                callRecord.Id = Guid.NewGuid();
                callRecord.Amount = decimal.Zero;
                callRecord.Mode = "通话记录";
                callRecord.UserName = Store.Name;
                callRecord.UserId = Guid.Parse(Application.Current.Properties["userId"].ToString());
                callRecord.SourceId = Store.Id;
                callRecord.Thumb = Store.Thumb;
                callRecord.Time = DateTime.Now;

                var request = new RestSharp.RestRequest($"api/Records", RestSharp.Method.POST);
                var body = System.Text.Json.JsonSerializer.Serialize(callRecord);
                request.AddJsonBody(body);
                var response = restClient.Execute(request);
                if (response.StatusCode != System.Net.HttpStatusCode.Created)
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "添加记录失败！");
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
        /// Follows this shop with the same sign-in check and 201/200 success rule as a favourite.
        /// </summary>
        void ExecuteAttentionCommand()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                // Without a stored "userId" nothing is posted and the login page is opened
                // instead.
                if (Application.Current.Properties.ContainsKey("userId"))
                {
                    var attention = new Attention();
                    attention.Id = Guid.NewGuid();
                    attention.HostId = Store.Id;
                    attention.UserId = Guid.Parse(Application.Current.Properties["userId"].ToString());
                    attention.Category = "店铺";
                    attention.Caption = Store.Name;
                    attention.Thumb = Store.Thumb;
                    attention.FocusTime = DateTime.Now;

                    var request = new RestSharp.RestRequest("api/Attentions", RestSharp.Method.POST);
                    request.AddJsonBody(JsonSerializer.Serialize(attention));
                    var response = restClient.Execute(request);
                    // Both 201 Created and 200 OK count as a successful follow.
                    if (response.StatusCode == System.Net.HttpStatusCode.Created || response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        MessagingCenter.Send<object, string>(new object(), "Hi", "已添加至我的关注！");
                    }
                    else
                    {
                        MessagingCenter.Send<object, string>(new object(), "Hi", "关注失败！");
                    }
                }
                else
                {
                    Application.Current.MainPage.Navigation.PushAsync(new Views.Account.Login());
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

        private void LoadStore(Guid storeId)
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                var request = new RestSharp.RestRequest($"api/Stores/{storeId}", RestSharp.Method.GET);

                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Store = System.Text.Json.JsonSerializer.Deserialize<Store>(response.Content, options);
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
        /// Asks the server whether the user follows the host, returning false for any reply other
        /// than 200. bool.Parse accepts "true" or "false" in any letter case; any other body throws
        /// FormatException, which this method does not catch. Because the method is static, it
        /// reaches restClient without an instance.
        /// </summary>
        private static bool CheckAttention(Guid userId, Guid hostId)
        {
            //连接获取关注状态
            var request = new RestSharp.RestRequest($"api/Attentions/Check/{userId}/{hostId}", RestSharp.Method.GET);

            var response = restClient.Execute(request);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return bool.Parse(response.Content);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// This is public so the comments can be refreshed later; the result replaces Comments with
        /// a new collection, which notifies bindings. Store must already be loaded.
        /// </summary>
        public void ExecuteLoadComments()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                var request = new RestSharp.RestRequest($"api/Comments/getByHost/{Store.Id}", RestSharp.Method.GET);

                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Comments = JsonSerializer.Deserialize<ObservableCollection<Comment>>(response.Content, options);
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

        private async Task ExecuteNavCommand(string link)
        {
            await Shell.Current.GoToAsync($"viewer?link={link}");
        }
        /// <summary>
        /// Replaces Albums with the store's albums from the server, looked up by Store.Id.
        /// </summary>
        private void ExecuteLoadAlbums()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                var request = new RestSharp.RestRequest($"api/Albums/getByHost/{Store.Id.ToString()}", RestSharp.Method.GET);

                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Albums = System.Text.Json.JsonSerializer.Deserialize<ObservableCollection<Album>>(response.Content, options);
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
