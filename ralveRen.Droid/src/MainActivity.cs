/*
 * Android entry activity. It initializes Xamarin.Forms and the plugins it depends on, registers
 * platform service implementations, loads the shared App, and sets up the AMap track and location
 * clients and JPush. Several values are kept in static fields for other Android classes:
 * CustomMapRenderer and TrackListener read the saved-state bundle and the track client, and
 * Instance backs CreateBitmap. OnTrackLifecycleListener chains the track-service start to
 * gathering. AMapLocationListener forwards each successful fix to shared code through
 * MessagingCenter under the name "uptloc".
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Com.Amap.Api.Location;
using Com.Amap.Api.Track;
using Com.Amap.Api.Track.Query.Model;
using ralveRen.Controls;
using ralveRen.Droid;
using ralveRen.Models.Service;
using Plugin.CurrentActivity;
using Xamarin;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Android;
using ZXing.Net.Mobile.Forms.Android;
using Platform = Xamarin.Essentials.Platform;

namespace ralveRen.Droid
{
    /// <summary>
    /// With SingleTask launch mode and orientation and screen-size changes declared here, rotation
    /// does not recreate the activity, so OnCreate does not rerun and the static fields are not
    /// reset.
    /// </summary>
    [Activity(Label = "ralveRen", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = false, LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : FormsAppCompatActivity
    {
        public static Bundle Bundle;
      
    
        public AMapLocationClient mLocationClient = null;
        //声明mLocationOption对象
        public AMapLocationClientOption mLocationOption = null;

        /// <summary>
        /// Assigned only after LoadApplication returns; until then it is null.
        /// </summary>
        public static AMapTrackClient aMapTrackClient;
        /// <summary>
        /// A single shared listener instance, which calls StartGather on aMapTrackClient once
        /// tracking starts.
        /// </summary>
        public static OnTrackLifecycleListener onTrackLifecycleListener = new OnTrackLifecycleListener();
        internal static MainActivity Instance { get; private set; }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            // Stored before base.OnCreate so CustomMapRenderer can pass the same saved state to
            // MapView.OnCreate.
            Bundle = savedInstanceState;

            // Set early so CreateBitmap works for anything created during the rest of startup.
            Instance = this;

            base.OnCreate(savedInstanceState);

            // Runs before Forms initialization and assigns the static App.RegistrationId before
            // LoadApplication constructs App.
            InitPushNotification();

            Forms.SetFlags("RadioButton_Experimental", "FastRenderers_Experimental", "SwipeView_Experimental", "IndicatorView_Experimental");
            global::Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            MediaManager.MediaManagerExtensions.Init(MediaManager.CrossMediaManager.Current, this);
            Platform.Init(this, savedInstanceState);

            // Registered before LoadApplication, so shared code that resolves these services
            // during App startup finds them.
            DependencyService.Register<ralveRen.Services.IWeChat, Services.WeChat>();
            DependencyService.Register<ralveRen.Services.IAliPay, Services.AliPay>();
            DependencyService.Register<ralveRen.Services.IMessage, Services.MessageAndroid>();
            DependencyService.Register<ralveRen.Services.IPhotoLibrary, Services.PhotoLibrary>();
            LoadApplication(new App());

            aMapTrackClient = new AMapTrackClient(this);
            aMapTrackClient.SetInterval(2, 10);
            aMapTrackClient.SetLocationMode(2);
            // 初始化定位
            mLocationClient = new AMapLocationClient(this);
            mLocationOption = new AMapLocationClientOption();
            // Device-sensor mode with a 2000 ms interval and the location cache disabled.
            mLocationOption.SetLocationMode(AMapLocationClientOption.AMapLocationMode.DeviceSensors);
            mLocationOption.SetInterval(2000);
            mLocationOption.SetLocationCacheEnable(false);
            mLocationOption.SetLocationPurpose(AMapLocationClientOption.AMapLocationPurpose.Transport);

            if (mLocationClient != null)
            {
                mLocationClient.SetLocationOption(mLocationOption);
                // 设置定位监听
                mLocationClient.SetLocationListener(new AMapLocationListener());
            }
                 
            
        }


        /// <summary>
        /// Results go to Xamarin.Essentials first, so its pending permission requests complete, and
        /// then to the base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Relies on Instance, so it works only after OnCreate has set it.
        /// </summary>
        public static Bitmap CreateBitmap(string path)
        {
           return ResourceManager.GetBitmap(Instance.Resources, path);
        }


        /// <summary>
        /// Registers a NotificationReceiver at runtime for five JPush actions, then initializes
        /// JPush with debug logging and reads the registration id into App.
        /// </summary>
        private  void InitPushNotification()
        {
            IntentFilter intentFilter = new IntentFilter();
            intentFilter.AddAction("cn.jpush.android.intent.NOTIFICATION_OPENED");
            intentFilter.AddAction("cn.jpush.android.intent.NOTIFICATION_RECEIVED");
            intentFilter.AddAction("cn.jpush.android.intent.MESSAGE_RECEIVED");
            intentFilter.AddAction("cn.jpush.android.intent.REGISTRATION");
            intentFilter.AddAction("cn.jpush.android.intent.CONNECTION");


            NotificationReceiver notificationReceiver = new NotificationReceiver();
            RegisterReceiver(notificationReceiver, intentFilter);

            CN.Jpush.Android.Api.JPushInterface.SetDebugMode(true);
            CN.Jpush.Android.Api.JPushInterface.Init(ApplicationContext);
            App.RegistrationId = CN.Jpush.Android.Api.JPushInterface.GetRegistrationID(this);
        }
    }



    /// <summary>
    /// Receives track-service lifecycle callbacks. Gathering is started only from the start-track
    /// callback, so the order is: start track, then gather.
    /// </summary>
    public class OnTrackLifecycleListener : Java.Lang.Object, IOnTrackLifecycleListener
    {
        public void OnBindServiceCallback(int p0, string p1)
        {
           
        }

        public void OnStartGatherCallback(int status, string msg)
        {
            // Either listed code counts as a successful gather start; any other code is logged
            // together with its message.
            if (status == 2010 || status == 2009)
            {
                Android.Util.Log.Debug("AmapDebug:", "定位采集开启成功！");
            }
            else
            {
                Android.Util.Log.Debug("AmapDebug:", "定位采集启动异常，" + msg);
            }
        }

        public void OnStartTrackCallback(int status, string msg)
        {
            // Only these three codes count as the service being up. On any of them, gathering is
            // requested with this same listener, whose OnStartGatherCallback then reports the
            // outcome.
            if (status == 2005 || status == 2006 || status == 2007)
            {
                // 开启服务成功后，继续开启收集上报
                MainActivity.aMapTrackClient.StartGather(this);
                Android.Util.Log.Debug("AmapDebug:", "服务启动成功，继续开启收集上报" + msg);

            }
            else
            {
                Android.Util.Log.Debug("AmapDebug:", "轨迹上报服务服务启动异常，" + msg);
            }
        }

        public void OnStopGatherCallback(int p0, string p1)
        {
            Android.Util.Log.Debug("AmapDebug:", "收集上报已关闭" + p1);
        }

        public void OnStopTrackCallback(int p0, string p1)
        {
             Android.Util.Log.Debug("AmapDebug:", "轨迹上报服务已关闭" + p1);
        }
    }

    public class AMapLocationListener : Java.Lang.Object, IAMapLocationListener
    {
        /// <summary>
        /// Null fixes and fixes with a nonzero error code are skipped. Each good fix is sent with a
        /// new sender object, so subscribers must subscribe to &lt;object, LatLng&gt; with the name
        /// "uptloc" and must not filter by sender.
        /// </summary>
        public void OnLocationChanged(AMapLocation p0)
        {
            if (p0 != null && p0.ErrorCode == 0)
            {
                Android.Util.Log.Debug("AmapDebug:", "定位坐标：" + p0.Longitude + "," + p0.Latitude);
                var msg = new LatLng()
                {
                  Latitude = p0.Latitude,
                  Longitude = p0.Longitude
                };

                MessagingCenter.Send<object, LatLng>(new object(), "uptloc", msg);
                
            }
        }
    }
}
