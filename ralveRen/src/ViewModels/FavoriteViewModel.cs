/*
 * Shows the current user's saved favorites and lets them be removed. The constructor fetches the
 * list synchronously through ExcuteQuery, which has no busy guard or error handling.
 * ExecuteDefavrite and ExecuteDelete each check IsBusy, so overlapping calls return silently. The
 * two removal paths update the list differently: one replaces it with the server's reply, the
 * other removes the item locally.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using ralveRen.Models;
using RestSharp;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class FavoriteViewModel : BaseViewModel
    {
        #region 成员区
        public ObservableCollection<Favorite> favorites = null;
        public ObservableCollection<Favorite> Favorites
        {
            get { return favorites; }
            set { SetProperty(ref favorites, value); }
        }
        #endregion
        public FavoriteViewModel()
        {
            Title = "我的收藏";
            ExcuteQuery();
        }

        internal void ExecuteDefavrite(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // Issues a GET, and whatever collection the reply holds becomes the full Favorites
                // list.
                RestRequest request = new RestRequest(string.Format("api/Favorites/Defavrite/{0}", id), Method.GET);
                IRestResponse res = restClient.Execute(request);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    Favorites = JsonSerializer.Deserialize<ObservableCollection<Favorite>>(res.Content, options);
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "操作失败！");
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void ExcuteQuery()
        {
            string userid = Application.Current.Properties["userId"].ToString();
            RestRequest request= new RestRequest("api/Favorites/getByUser/" + userid, Method.GET);
            IRestResponse res = restClient.Execute(request);
            if(res.StatusCode == HttpStatusCode.OK)
            {
                Favorites = JsonSerializer.Deserialize<ObservableCollection<Favorite>>(res.Content, options);
            }
        }

        internal void ExecuteDelete(Guid id)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Round-trips id through its string form, which gives an equal Guid to compare
                // against each Favorite.Id.
                Guid fid = Guid.Parse(id.ToString());
                RestRequest request = new RestRequest(string.Format("api/Favorites/{0}", fid), Method.DELETE);
                IRestResponse res = restClient.Execute(request);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    // Only the first matching item is removed. The break is needed because
                    // removing from an ObservableCollection while enumerating it throws on the
                    // next step. If Favorites is null, the loop throws and the catch absorbs it,
                    // so nothing changes.
                    foreach (var item in Favorites)
                    {
                        if (item.Id == fid)
                        {
                            Favorites.Remove(item);
                            break;
                        }
                    }
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "删除失败！");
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
