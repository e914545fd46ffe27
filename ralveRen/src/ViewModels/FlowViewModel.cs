/*
 * Prepares a new task for publishing and hands it to the next step page through an application
 * property, without calling the server. The constructor fills a SuperTask with the user's id and
 * mobile, fixed starting values and the given category, then starts GetLocationAsync without
 * awaiting it. That method holds IsBusy until the location lookup finishes, so ExecuteSave ignores
 * the save command during that time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Threading.Tasks;
using ralveRen.Models;
using ralveRen.Utility;
using ralveRen.Views.Tasks;
using RestSharp;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class FlowViewModel : BaseViewModel
    {
        #region 成员属性
        public DateTime NowDate { get; set; }
        public SuperTask Task { get; set; }

        public Command SaveCommand { get; set; }

        public ObservableCollection<Album> albums = null;
        public ObservableCollection<Album> Albums
        {
            get { return albums; }
            set { SetProperty(ref albums, value); }
        }
        #endregion

        public FlowViewModel(string category)
        {
            Title = "发布任务";
            // Code is the whole number of milliseconds between now and the 1970 date, written as
            // text.
            TimeSpan timeSpan = DateTime.Now - TimeZoneInfo.ConvertTimeToUtc(new DateTime(1970, 1, 1));
            long nonceStr = (long)timeSpan.TotalMilliseconds;
            string userid = Application.Current.Properties["userId"].ToString();
            string mobile = Application.Current.Properties["mobile"].ToString();
            NowDate = DateTime.Now;
            Task = new SuperTask
            {
                Id = Guid.NewGuid(),
                Category = category,
                Code = nonceStr.ToString(),
                Mobile = mobile,
                HostId = Guid.Parse(userid),
                HostType = "商户",
                Limit = "非实时任务",
                Status = "未支付",
                Level = "普通会员",
                PublishTime = DateTime.Now,
                Paymode = "微信支付",
                OverTime = DateTime.Now
            };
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
                // TotalFee is the per-item commission plus principal, times Count; for example,
                // commission 2, principal 10 and Count 5 give 60. Residue starts equal to Count.
                Task.TotalFee = (Task.Commission + Task.Principal) * Task.Count;
                Task.Residue = Task.Count;
                string info = JsonSerializer.Serialize<SuperTask>(Task);
                // Properties.Add throws on an existing key, so any earlier stepTask is removed
                // before the new JSON is stored.
                if (Application.Current.Properties.ContainsKey("stepTask"))
                    Application.Current.Properties.Remove("stepTask");
                Application.Current.Properties.Add("stepTask", info);
                // The push is not awaited, so IsBusy is cleared as soon as navigation starts.
                Application.Current.MainPage.Navigation.PushAsync(new StepsPage(true));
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
        /// Declared async void so the constructor can start it without awaiting; each failure is
        /// turned into a message here.
        /// </summary>
        public async void GetLocationAsync()
        {
            if (IsBusy)
               return;
            IsBusy = true;
            try
            {
                // A cached last-known fix is tried first. A fresh medium-accuracy fix is requested
                // only if no cached fix exists.
                Location location = await Geolocation.GetLastKnownLocationAsync();
                if (location == null)
                    location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium));
                if (location != null)
                {
                    // On Android only, the pair goes through GPSUtil.gps84_To_Gcj02 and each value
                    // is rounded to 4 decimals; for example, 31.230416 becomes 31.2304. Other
                    // platforms keep the raw fix.
                    if(Device.RuntimePlatform == Device.Android)
                    {
                        double[] array = GPSUtil.gps84_To_Gcj02(location.Latitude, location.Longitude);
                        location.Latitude = Math.Round(array[0],4);
                        location.Longitude = Math.Round(array[1], 4);
                    }
                    Task.Latitude = location.Latitude;
                    Task.Longitude = location.Longitude;                    
                }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                MessagingCenter.Send<object, string>(new object(), "Hi", "您的设备不支持定位查询，错误消息为" + fnsEx.Message);
            }
            catch (FeatureNotEnabledException fneEx)
            {
                MessagingCenter.Send<object, string>(new object(), "Hi", "您的设备定位功能被禁用，错误消息为" + fneEx.Message);
            }
            catch (PermissionException pEx)
            {
                MessagingCenter.Send<object, string>(new object(), "Hi", "您未授权获取定位信息，错误消息为" + pEx.Message);
            }
            catch (Exception ex)
            {
                MessagingCenter.Send<object, string>(new object(), "Hi", "无法获取定位信息，错误消息为" + ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
