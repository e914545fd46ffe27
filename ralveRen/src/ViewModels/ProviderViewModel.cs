/*
 * Loads one schedule for a task and the signed-in user, and shows its uploaded album images
 * followed by a placeholder item linked to addnew.png. It also lets the user delete images or
 * submit the schedule. The constructor calls LoadSchedule, which on 200 calls LoadAlbum while
 * still holding IsBusy; RemovePhoto and ExecuteSubmit then act on Schedule and Albums. Loading and
 * submitting read the user id from Application properties, so without a signed-in user those calls
 * fail inside their empty catch blocks.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class ProviderViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field for Albums; only LoadAlbum assigns it, and RemovePhoto edits it in place.
        /// </summary>
        public ObservableCollection<Album> albums;
        public Schedule Schedule { get; set; }
        public ObservableCollection<Album> Albums { get => albums; set { SetProperty(ref albums, value); } }
        public Command SubmitCommand { get; set; }

        public ProviderViewModel(Guid taskId)
        {
            Title = "凭证上传";

            LoadSchedule(taskId);

            SubmitCommand = new Command(() => ExecuteSubmit());
        }

        /// <summary>
        /// Fails silently when "userId" is missing, since the lookup throws into the empty catch;
        /// Schedule and Albums then stay null.
        /// </summary>
        void LoadSchedule(Guid taskId)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                string userId = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest($"api/Schedules/Load/{taskId}/{userId}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Schedule = JsonSerializer.Deserialize<Schedule>(response.Content, options);
                    // Called inside the IsBusy window; LoadAlbum has no guard of its own, which is
                    // why it still runs here.
                    LoadAlbum();
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "凭证提交失败。");
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        void LoadAlbum()
        {
            try
            {
                string userId = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest($"api/Albums/getByHost/{Schedule.Id}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var albums = JsonSerializer.Deserialize<ObservableCollection<Album>>(response.Content, options);
                    foreach (var album in albums)
                    {
                        album.Link = "https://shop.example"+album.Link;
                    }
                    // The placeholder is marked by Link "addnew.png" and empty Ids; RemovePhoto
                    // looks for that Link to keep one placeholder in the list.
                    var newBtn = new Album()
                    {
                        Id = Guid.Empty,
                        Link = "addnew.png",
                        HostId = Guid.Empty,
                        Seo = "",
                        Extention = "png"
                    };
                    // Added last so it follows the images; Albums is assigned only after this, so
                    // the view receives the complete list at once.
                    albums.Add(newBtn);
                    Albums = albums;

                }
            }
            catch (Exception e)
            {

            }
        }

        void ExecuteSubmit()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                string userId = Application.Current.Properties["userId"].ToString();
                // Submits by schedule id with no body. Success uses the "Suc" message with this
                // view model as sender, and failure uses "Hi" with object. A null Schedule throws
                // into the empty catch.
                RestRequest request = new RestRequest($"api/Schedules/Submit/{Schedule.Id}", Method.POST);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    MessagingCenter.Send<ProviderViewModel, string>(this, "Suc", "凭证提交成功，请耐心等待审核。");
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "凭证提交失败。");
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Deletes the album on the server and, on 200, removes the same instance from Albums. It
        /// then appends a fresh placeholder if none with Link addnew.png remains. If the removed
        /// item was itself the placeholder, the scan finds none, so a new one goes at the end.
        /// </summary>
        internal void RemovePhoto(Album album)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                RestRequest request = new RestRequest($"api/Albums/{album.Id}", Method.DELETE);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Albums.Remove(album);
                    var newBtn = new Album()
                    {
                        Id= Guid.Empty,
                        Link="addnew.png",
                        HostId=Guid.Empty,
                        Seo="",
                        Extention="png"
                    };
                    bool flag = false;
                    foreach (var item in Albums)
                    {
                        if (item.Link == "addnew.png") 
                        {
                            flag = true;
                        }
                    }
                    if(flag==false)
                        Albums.Add(newBtn);

                    MessagingCenter.Send< object, string>(new object(), "Hi", "删除成功！");
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "删除失败！");
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }
    }


}
