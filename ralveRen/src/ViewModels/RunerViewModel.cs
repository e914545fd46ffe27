/*
 * Lets a merchant create and pay for a delivery-style task with pickup and recipient addresses.
 * The constructor builds an unpaid SuperTask for the stored user that is due in one day, starts a
 * location lookup and subscribes to the "Source" and "Target" messages from ContactViewModel.
 * SelectCommand opens a ContactPage with the given argument. The chosen address comes back as JSON
 * through those messages and replaces Pickuper or Recipienter. SaveCommand checks the required
 * fields before posting and opens the payment page when the server answers with Created.
 */
using System;
using System.Collections.Generic;
using ralveRen.Models;
using ralveRen.Views.Payment;
using Xamarin.Forms;
using RestSharp;
using System.Text.Json;
using System.Net;
using ralveRen.Views.Tasks;
using Xamarin.Essentials;
using ralveRen.Utility;

namespace ralveRen.ViewModels
{
    public class RunerViewModel : BaseViewModel
    {
        /// <summary>
        /// A fixed list of choices made available to the view.
        /// </summary>
        public List<int> TimeArray = new List<int> { 30, 45, 60, 90, 120, 180, 240, 300, 400 };
        public DateTime NowDate { get; set; }
        public SuperTask Task { get; set; }

        public bool limitFlag;
        public bool LimitFlag { get { return limitFlag; } set { SetProperty(ref limitFlag, value); } }
        public Command SaveCommand { get; set; }

        public Command SelectCommand { get; set; }

        public RunerViewModel(string category)
        {
            Title = "发布任务";
            TimeSpan ts = DateTime.Now - TimeZoneInfo.ConvertTimeToUtc(new DateTime(1970, 1, 1));
            var totalMs = (long)ts.TotalMilliseconds;
            // The indexer throws if "userId" or "mobile" is missing, so a user must be logged in
            // first.
            string userId = Application.Current.Properties["userId"].ToString();
            string mobile = Application.Current.Properties["mobile"].ToString();
            NowDate = DateTime.Now;
            LimitFlag = false;
            Task = new SuperTask
            {
                Id = Guid.NewGuid(),
                Category = category,
                Code = totalMs.ToString(),
                Mobile = mobile,
                HostId = Guid.Parse(userId),
                HostType = "商户",
                Status = "未支付",
                Limit = "非实时任务",
                Level = "普通会员",
                PublishTime = DateTime.Now,
                Paymode = "微信支付",
                OverTime = DateTime.Now.AddDays(1),
                Recipienter = new Address(),
                Pickuper = new Address()
            };
            GetLocationAsync();
            SaveCommand = new Command(() => ExecuteSave());
            // The string argument passed to ContactPage is expected to match a reply on either the
            // "Source" or the "Target" subscription below.
            SelectCommand = new Command<string>(async (arg) => {
                await Application.Current.MainPage.Navigation.PushAsync(new ContactPage(arg));
            }
           );
            // Only ContactViewModel senders are received. A null payload leaves the current
            // address in place.
            MessagingCenter.Subscribe<ContactViewModel, string>(this, "Source", (sender, arg) =>
            {
                if (arg != null)
                    Task.Pickuper = JsonSerializer.Deserialize<Address>(arg);
            });
            MessagingCenter.Subscribe<ContactViewModel, string>(this, "Target", (sender, arg1) =>
            {
                if (arg1 != null)
                    Task.Recipienter = JsonSerializer.Deserialize<Address>(arg1);
            });
        }

        private void ExecuteSave()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // TotalFee and Residue are computed before the check, so they are updated even
                // when the check rejects the save. For example, a commission and principal of 0
                // give a TotalFee of 0, which fails.
                Task.TotalFee = (Task.Commission + Task.Principal) * Task.Count;
                Task.Residue = Task.Count;
                // A caption and a time limit are required, and both the total fee and the count
                // must be positive.
                if(!string.IsNullOrEmpty(Task.Caption) && !string.IsNullOrEmpty(Task.Limit) && Task.TotalFee > 0 && Task.Count >0)
                {
                    RestRequest request = new RestRequest("api/SuperTasks", Method.POST);
                    string js = JsonSerializer.Serialize(Task);
                    request.AddJsonBody(js);
                    IRestResponse response = restClient.Execute(request);
                    if (response.StatusCode == HttpStatusCode.Created)
                    {
                        Application.Current.MainPage.Navigation.PushAsync(new PaymentPage("任务金支付", "Task", Task.Code, Task.TotalFee));
                    }
                    else
                    {
                        MessagingCenter.Send(new Object(), "Hi", "任务信息提交失败！");
                    }
                }
                else
                {
                    MessagingCenter.Send(new Object(), "Hi", "请完善任务信息，包括任务标题、任务数量、任务佣金和任务时限！");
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
        /// Has the same flow as ReleaseViewModel.GetLocationAsync: it tries the last known
        /// position, then a medium-accuracy fix, and applies the Android-only conversion rounded to
        /// 4 decimals. Because it holds IsBusy while it awaits, a save made before the location
        /// arrives returns without doing anything.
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
                    location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium));
                }
                if (location != null)
                {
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
