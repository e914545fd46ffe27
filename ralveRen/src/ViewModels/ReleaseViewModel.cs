/*
 * Lets a merchant create and pay for a new task. The constructor builds an unpaid SuperTask owned
 * by the stored user, loads the photo album tied to the task id, and starts a location lookup.
 * SaveCommand derives the total fee, posts the task and opens the payment page on a Created
 * response. The Albums list always ends with an "addnew.png" placeholder entry: LoadAlbum appends
 * one, and RemovePhoto adds one back only if none is left. IsBusy is shared by the location
 * lookup, save and delete, so whichever of them starts first blocks the others until it finishes.
 */
using System;
using System.Collections.Generic;
using ralveRen.Models;
using ralveRen.Views.Payment;
using Xamarin.Forms;
using RestSharp;
using System.Text.Json;
using System.Net;
using System.Collections.ObjectModel;
using ralveRen.Utility;
using Xamarin.Essentials;

namespace ralveRen.ViewModels
{
    public class ReleaseViewModel : BaseViewModel
    {
        public DateTime NowDate { get; set; }
        public SuperTask Task { get; set; }
        public Command SaveCommand { get; set; }
        public ObservableCollection<Album> albums;
        /// <summary>
        /// Uses SetProperty so that replacing the whole collection, as LoadAlbum does, notifies the
        /// view.
        /// </summary>
        public ObservableCollection<Album> Albums { get { return albums; } set { SetProperty(ref albums, value); } }
        public ReleaseViewModel(string category)
        {
            Title = "发布任务";
            Albums = new ObservableCollection<Album>();
            // The span's whole milliseconds, cast to long, become the task's Code string, which is
            // later handed to PaymentPage.
            TimeSpan ts = DateTime.Now - TimeZoneInfo.ConvertTimeToUtc(new DateTime(1970, 1, 1));
            var totalMs = (long)ts.TotalMilliseconds;
            // The indexer throws if "userId" or "mobile" was never stored, so a user must be
            // logged in before this page is built.
            string userId = Application.Current.Properties["userId"].ToString();
            string mobile = Application.Current.Properties["mobile"].ToString();
            NowDate = DateTime.Now;
            Task = new SuperTask
            {
                Id = Guid.NewGuid(),
                Category = category,
                Code = totalMs.ToString(),
                Mobile = mobile,
                HostId = Guid.Parse(userId),
                HostType = "商户",
                Limit = "非实时任务",
                Status = "未支付",
                Level = "普通会员",
                PublishTime = DateTime.Now,
                Paymode = "微信支付",
                OverTime = DateTime.Now
            };
            // LoadAlbum has no IsBusy guard. GetLocationAsync sets IsBusy and then awaits, so a
            // save pressed before the location arrives returns without doing anything.
            LoadAlbum();
            GetLocationAsync();
            SaveCommand = new Command(() => ExecuteSave());
        }

        private void ExecuteSave()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // For example, a commission of 1.5 plus a principal of 10 with a count of 4 gives
                // 46. Residue starts equal to the full count.
                Task.TotalFee = (Task.Commission + Task.Principal) * Task.Count;
                Task.Residue = Task.Count;
                RestRequest request = new RestRequest("api/SuperTasks", Method.POST);
                string js = JsonSerializer.Serialize(Task);
                request.AddJsonBody(js);
                IRestResponse response = restClient.Execute(request);
                // Only 201 Created counts as success here, not 200 OK.
                if (response.StatusCode == HttpStatusCode.Created)
                {
                    Application.Current.MainPage.Navigation.PushAsync(new PaymentPage("任务金支付", "Task", Task.Code, Task.TotalFee));
                }
                else
                {
                    MessagingCenter.Send(new Object(), "Hi", "任务信息提交失败！");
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
        /// On a successful delete the album is removed locally, and a placeholder is added back
        /// only if none is in the list, so there is never more than one.
        /// </summary>
        public void RemovePhoto(Album album)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                var request = new RestRequest(string.Format("api/Albums/{0}", album.Id), Method.DELETE);
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Albums.Remove(album);
                    Album addnew = new Album
                    {
                        Id = Guid.Empty,
                        Link = "addnew.png",
                        HostId = Guid.Empty,
                        Seo = "",
                        Extention = "png"
                    };
                    bool flag = false;
                    foreach (var item in Albums)
                    {
                        if (item.Link == "addnew.png")
                        {
                            flag = true;
                        }
                    }
                    if (!flag)
                    {
                        Albums.Add(addnew);
                    }
                    MessagingCenter.Send(new Object(), "Hi", "删除成功！");
                }
                else
                {
                    MessagingCenter.Send(new Object(), "Hi", "删除失败！");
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

        private void LoadAlbum()
        {
            // Albums are looked up by the task's id, which the constructor has just generated.
            RestRequest request = new RestRequest(string.Format("api/Albums/getByHost/{0}", Task.Id), Method.GET);
            IRestResponse response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                ObservableCollection<Album> oc = JsonSerializer.Deserialize<ObservableCollection<Album>>(response.Content, options);
                foreach (var album in oc)
                {
                    // Server links are relative, so each one gets the media host prefix.
                    album.Link = "https://media.example" + album.Link;
                }
                Album addnew = new Album
                {
                    Id = Guid.Empty,
                    Link = "addnew.png",
                    HostId = Guid.Empty,
                    Seo = "",
                    Extention = "png"
                };
                // The placeholder is added after the server albums, so it sits last when the list
                // loads.
                oc.Add(addnew);
                Albums = oc;
            }
        }

        /// <summary>
        /// Declared async void and called from the constructor without awaiting, so it finishes
        /// later. Errors reach the user only through the "Hi" messages.
        /// </summary>
        public async void GetLocationAsync()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                var location = await Geolocation.GetLastKnownLocationAsync();
                if (location == null)
                {
                    // A fresh fix at medium accuracy is requested only when the device has no last
                    // known position.
                    location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium));
                }
                if (location != null)
                {
                    // On Android the coordinates go through GPSUtil.gps84_To_Gcj02 and are rounded
                    // to 4 decimals, for example 31.23456789 to 31.2346. Other platforms keep the
                    // raw values.
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        var temp = GPSUtil.gps84_To_Gcj02(location.Latitude, location.Longitude);
                        location.Latitude = Math.Round(temp[0], 4);
                        location.Longitude = Math.Round(temp[1], 4);
                    }
                    Task.Latitude = location.Latitude;
                    Task.Longitude = location.Longitude;
                }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
                MessagingCenter.Send(new Object(), "Hi", "您的设备不支持定位查询，错误消息为" + fnsEx.Message);
            }
            catch (FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
                MessagingCenter.Send(new Object(), "Hi", "您的设备定位功能被禁用，错误消息为" + fneEx.Message);
            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
                MessagingCenter.Send(new Object(), "Hi", "您未授权获取定位信息，错误消息为" + pEx.Message);
            }
            catch (Exception ex)
            {
                // Unable to get location
                MessagingCenter.Send(new Object(), "Hi", "无法获取定位信息，错误消息为" + ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
