/*
 * Shows the route between the device and a pickup point: the constructor places pins for the
 * delivery and pickup addresses, stores the pickup as Source, then starts a location lookup. When
 * a position arrives it is converted to GCJ-02 and written to Center, whose setter asks
 * TencentService.Direction for a route from that position to Source and rebuilds Polyline from the
 * packed coordinate array it returns. When either address is null, nothing is set and no lookup
 * starts.
 */
using ralveRen.Models;
using ralveRen.Models.Service;
using ralveRen.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class MapViewModel : BaseViewModel
    {
        public ObservableCollection<CustomPin> pins;
        public ObservableCollection<CustomPin> Pins
        {
            get { return pins; }
            set { SetProperty(ref pins, value); }
        }

        public Location Source { get; set; }
        public List<ShortLocation> polyline;
        public List<ShortLocation> Polyline
        {
            get { return polyline; }
            set { SetProperty(ref polyline, value); }
        }
        public Location center;
        public Location Center
        {
            get { return center; }
            set
            {
                SetProperty(ref center, value);
                var direction = TencentService.Direction(value, Source);
                var p = direction.Polyline;
                // Decodes the packed polyline in place: the first two values are an absolute
                // latitude and longitude, and each later value is a change, in millionths of a
                // degree, from the value two slots before it, which is already decoded. For
                // example [39.9, 116.3, 1000, -2000] becomes [39.9, 116.3, 39.901, 116.298].
                for (int i = 2; i < p.Length; i++)
                {
                    p[i] = p[i - 2] + p[i] / 1000000;
                }

                List<ShortLocation> path = new List<ShortLocation>();
                // Pairs consecutive values into points, so the array must hold an even count.
                for (int i = 0; i < p.Length; i += 2)
                {
                    path.Add(new ShortLocation { Lat = p[i], Lng = p[i + 1] });
                }
                Polyline = path;
            }
        }

        public MapViewModel(Address picker, Address reciver)
        {
            Title = "地图定位";
            if (picker != null && reciver != null)
            {
                ObservableCollection<CustomPin> Pins = new()
                {
                    new()
                    {
                        Title="送达地",
                        Icon="target",
                        Describe=reciver.Name,
                        Latitude=reciver.Latitude,
                        Longitude=reciver.Longitude
                    }
                    , new()
                    {
                        Title = "取货点",
                        Icon="marker",
                        Describe=picker.Name,
                        Latitude=picker.Latitude,
                        Longitude=picker.Longitude
                    }
                };
                this.Pins = Pins;
                // Source has to be set before GetLocationAsync, because the Center setter that the
                // lookup triggers passes it to Direction.
                this.Source = new Location { Latitude = (double)picker.Latitude, Longitude = (double)picker.Longitude };
                GetLocationAsync();
            }
        }

        public async void GetLocationAsync()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                // The cached last-known fix is tried first; a fresh medium-accuracy request is
                // made only when none exists, and if that also returns null Center stays unset and
                // no route is drawn.
                var location = await Geolocation.GetLastKnownLocationAsync();
                if (location == null)
                {
                    location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium));
                }

                if (location != null)
                {
                    var marsPos = GPSUtil.gps84_To_Gcj02(location.Latitude, location.Longitude);
                    // Rounding to six decimal places, about a tenth of a metre, turns 39.90872345
                    // into 39.908723.
                    location.Latitude = Math.Round(marsPos[0], 6);
                    location.Longitude = Math.Round(marsPos[1], 6);
                    Center = location;
                }

            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
                MessagingCenter.Send(new object(), "Hi", $"您的设备不支持定位查询，错误消息为{fnsEx.Message}");
            }
            catch (FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
                MessagingCenter.Send(new object(), "Hi", $"您的设备定位功能被禁用，错误消息为{fneEx.Message}");

            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
                MessagingCenter.Send(new object(), "Hi", $"您未授权获取定位信息，错误消息为{pEx.Message}");
            }
            catch (Exception ex)
            {
                // Unable to get location
                MessagingCenter.Send(new object(), "Hi", $"无法获取定位信息，错误消息为{ex.Message}");
            }
            finally
            {
                IsBusy = false;
            }
        }

    }
}
