/*
 * Backs a page where the user either picks a saved address or fills in a new one, then hands the
 * chosen address back as a JSON string through MessagingCenter under the message name given as
 * type. The constructor starts a location lookup that fills InitPois and Region for the search
 * page. It also creates an empty Address for the user, subscribes to "LOC" search results that
 * fill that address, and loads the saved addresses on a pool thread. SelectCommand returns a saved
 * address and ConfirmCommand a completed new one, and each then closes the page.
 */
using ralveRen.Models;
using ralveRen.Utility;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class ContactViewModel: BaseViewModel
    {
        public string Region
        {
            get { return region; }
            set { SetProperty(ref region, value); }
        }
        public ObservableCollection<Poi> InitPois { get; set; }

        /// <summary>
        /// Used as the MessagingCenter message name for both outgoing addresses, so the receiving
        /// page must subscribe under the same string.
        /// </summary>
        public string TypeStr { get; set; }

        public Address Address
        {
            get { return address; }
            set { SetProperty(ref address, value); }
        }

        public Address SelectItem
        {
            get { return selectItem; }
            set { SetProperty(ref selectItem, value); }
        }

        public ObservableCollection<Address> AddrList
        {
            get { return addrList; }
            set { SetProperty(ref addrList, value); }
        }

        public string region;
        public Address address;
        public Address selectItem;
        public ObservableCollection<Address> addrList;

        public Command ConfirmCommand { get; set; }
        public Command SearchCommand { get; set; }
        /// <summary>
        /// A new Command is built on every read of this property.
        /// </summary>
        public ICommand SelectCommand {
            get {
                return new Command<Address>(async addr =>
                    await ExecutSelect(addr));
            }
        }

        public ContactViewModel(string type) {
            Title = "完善联系人信息";
            // Not awaited, so the constructor continues while the lookup runs; IsBusy is set
            // meanwhile, so a Confirm tapped before the lookup finishes is ignored.
            GetLocationAsync();
            TypeStr = type;

            String userid = App.Current.Properties["userId"].ToString();

            Address = new Address()
            {
                Id = System.Guid.NewGuid(),
                UserId = System.Guid.Parse(userid)
            };
            SelectItem = null;

            ConfirmCommand = new Command(async () => await ExecuteComfirmAsync());
            // InitPois and Region are read when the command runs; before the location lookup
            // completes they are still null.
            SearchCommand = new Command(async () => await App.Current.MainPage.Navigation.PushAsync(new Views.Tasks.Search(InitPois, Region)));
            // Only messages sent by a SearchViewModel with a Poi argument reach this handler.
            MessagingCenter.Subscribe<SearchViewModel, Poi>(this, "LOC", (sender, arg) =>
            {
                if (arg != null)
                {
                    Address.Name = arg.Name;
                    // Location is split as "longitude,latitude", so index 1 is latitude and index
                    // 0 longitude; "116.4,39.9" gives Latitude 39.9 and Longitude 116.4.
                    string[] tmpArray = arg.Location.Split(',');
                    Address.Latitude = Double.Parse(tmpArray[1]);
                    Address.Longitude = Double.Parse(tmpArray[0]);
                    Address.Province = arg.Pname;
                    Address.City = arg.Cityname;
                    Address.County = arg.Adname;
                    Address.Detailed = arg.Address.ToString();
                    // The fields are changed on the same Address object, so the change is raised
                    // for Address by hand to refresh the bindings.
                    OnPropertyChanged(nameof(Address));
                }
            });

            // Runs off the UI thread; AddrList is assigned from the pool thread when the request
            // returns.
            ThreadPool.QueueUserWorkItem(o => {
                LoadAddrList();
            });
        }

        private void LoadAddrList() {
            string userid = App.Current.Properties["userId"].ToString();
            RestRequest restRequest = new RestRequest($"api/Addresses/getByUser/"+userid, Method.GET);
            var restResponse = restClient.Execute(restRequest);
            if (restResponse.StatusCode == System.Net.HttpStatusCode.OK)
                AddrList = JsonSerializer.Deserialize<ObservableCollection<Address>>(restResponse.Content, options);
            else
                MessagingCenter.Send(new object(), "Hi", "加载地址列表失败！");
        }
        private async Task ExecutSelect(Address addrarg)
        {
            if (addrarg != null)
            {
                // Saved addresses are sent as a JSON string, as Confirm does with a new one.
                MessagingCenter.Send(this, TypeStr, JsonSerializer.Serialize<Address>(addrarg));
                await App.Current.MainPage.Navigation.PopAsync();
            }
        }
        private async Task ExecuteComfirmAsync()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                // Contact, Detailed, Name and Mobile must be non-empty and both coordinates set;
                // in this class the coordinates are set only by a search result.
                if (string.IsNullOrEmpty(Address.Contact)
                    || string.IsNullOrEmpty(Address.Detailed)
                    || string.IsNullOrEmpty(Address.Name)
                    || string.IsNullOrEmpty(Address.Mobile)
                    || !Address.Latitude.HasValue || !Address.Longitude.HasValue)
                    MessagingCenter.Send(new object(), "Hi", "请完善信息后再提交！");
                else
                {
                    // The address is sent as serialized JSON under TypeStr, the same form
                    // ExecutSelect uses for a saved address.
                    MessagingCenter.Send(this, TypeStr, JsonSerializer.Serialize<Address>(Address));
                    await App.Current.MainPage.Navigation.PopAsync();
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

        public async void GetLocationAsync() {
            if (IsBusy)
                return;
            IsBusy = true;
            try {
                var location = await Geolocation.GetLastKnownLocationAsync();
                if (location == null)
                    location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium));


                if (location != null)
                {
                    // On Android the fix is passed through GPSUtil.gps84_To_Gcj02 and rounded to
                    // four decimals before searching; other platforms use the raw coordinates.
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        double[] _gpses = GPSUtil.gps84_To_Gcj02(location.Latitude, location.Longitude);
                        location.Latitude = Math.Round(_gpses[0], 4);
                        location.Longitude = Math.Round(_gpses[1], 4);
                    }
                    // If any step here throws, the later ones are skipped, so Region may stay
                    // unset while InitPois is already filled.
                    InitPois = await SearchPoi.SearchAround(location);
                    AddressComponent regiondiv = SearchPoi.Geocode(location);
                    Region = regiondiv.District;
                }
            }
            catch (FeatureNotSupportedException exp) {
                MessagingCenter.Send(new object(), "Hi", "您的设备不支持定位查询，错误消息为" + exp.Message);
            }
            catch (FeatureNotEnabledException exp) {
                MessagingCenter.Send(new object(), "Hi", "您的设备定位功能被禁用，错误消息为" + exp.Message);
            }
            catch (PermissionException exp) {
                MessagingCenter.Send(new object(), "Hi", "您未授权获取定位信息，错误消息为" + exp.Message);
            }
            catch (Exception exp) {
                MessagingCenter.Send(new object(), "Hi", "无法获取定位信息，错误消息为" + exp.Message);
            }
            finally {
                IsBusy = false;
            }
        }

    }
}
