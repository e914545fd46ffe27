/*
 * Drives an add-or-edit form for an address. A null id starts a new Address for the stored user
 * and mobile and sends a "Choose" message about using location; a real id loads the existing
 * address instead. Prefix is the region text shown to the user. It is built from Province, City
 * and County on load or after a location fix, and on save it can be written back into County.
 * ExecuteEditCommandAsync posts the address to either the update or the create endpoint, chosen by
 * IsUpdate.
 */
using System;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using ralveRen.Models;
using ralveRen.Utility;
using RestSharp;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class EditAddrViewModel : BaseViewModel
    {
        #region 成员属性
        public Address Address { get; set; }
        public string prefix;
        public string Prefix { get => prefix; set => SetProperty(ref prefix, value); }
        /// <summary>
        /// True when editing an existing address; it selects the update endpoint on save.
        /// </summary>
        public bool IsUpdate { get; set; }
        public System.Windows.Input.ICommand SaveCommand { get; set; }
        #endregion
        public EditAddrViewModel(Guid? id)
        {
            if (id == null)
            {
                Title = "新增地址";
                IsUpdate = false;
                Address = new Models.Address
                {
                    Id = Guid.NewGuid(),
                    IsDefault=true,
                    UserId = Guid.Parse(Application.Current.Properties["userId"].ToString()),
                    Mobile = Application.Current.Properties["mobile"].ToString()
                };
                // The sender is this instance rather than a plain object, so a subscriber can
                // reply to this particular view model.
                MessagingCenter.Send(this, "Choose", "是否允许程序获取您的位置信息？");
            }
            else
            {
                Title = "地址修改";
                IsUpdate = true;
                LoadAddress(id.Value);
            }
            // The command awaits the save, so the page pop happens only after a successful reply.
            SaveCommand = new Command(async execute => await ExecuteEditCommandAsync());
        }
        #region 方法
        private async Task ExecuteEditCommandAsync()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Only null is rejected here, so an empty Contact, Detailed or Mobile string still
                // goes to the server.
                if (Address.Contact != null && Address.Detailed != null && Address.Mobile != null)
                {
                    RestRequest request = new RestRequest();
                    if (IsUpdate == true)
                        request.Resource = "api/Addresses/Update";
                    else
                        request.Resource = "api/Addresses";
                    request.Method = Method.POST;
                    // Every saved address is marked as default, whatever its earlier value.
                    Address.IsDefault = true;
                    // When Province is null, for example because location was never resolved, the
                    // typed Prefix text is saved in County so the region isn't dropped.
                    if (Address.Province == null && Prefix != null)
                    {
                        Address.County = Prefix;
                    }
                    // Serialized with the default serializer settings rather than the options used
                    // for reading, then sent as a prebuilt JSON string.
                    string info = JsonSerializer.Serialize<Address>(Address);
                    request.AddJsonBody(info);
                    IRestResponse res = restClient.Execute(request);
                    // Both 200 and 201 count as success; only then is the page popped off the
                    // navigation stack.
                    if (res.StatusCode == HttpStatusCode.OK || res.StatusCode == HttpStatusCode.Created)
                    {
                        MessagingCenter.Send<object, string>(new object(), "Hi", "保存成功！");
                        await Application.Current.MainPage.Navigation.PopAsync();
                    }                        
                    else
                        MessagingCenter.Send<object, string>(new object(), "Hi", "保存失败！");
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "请先完善信息后再保存提交！");                    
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
        /// Runs synchronously from the constructor. Prefix joins the non-empty parts in Province,
        /// City, County order with no separator; for example, Province "A", an empty City and
        /// County "C" give "AC". A non-OK reply leaves Address null.
        /// </summary>
        private void LoadAddress(Guid id)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest(string.Format("api/Addresses/{0}", id), Method.GET);
                IRestResponse res = restClient.Execute(request);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    Address = JsonSerializer.Deserialize<Models.Address>(res.Content, options);
                    Prefix = string.Empty;
                    if (!string.IsNullOrEmpty(Address.Province))
                    {
                        Prefix += Address.Province;
                    }
                    if (!string.IsNullOrEmpty(Address.City))
                    {
                        Prefix += Address.City;
                    }
                    if (!string.IsNullOrEmpty(Address.County))
                    {
                        Prefix += Address.County;
                    }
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
        /// Takes a medium-accuracy fix, sends its latitude and longitude to a reverse-geocoding web
        /// service, and reads result.address_component from the reply. A null fix ends the method
        /// with no message. It does not touch IsBusy.
        /// </summary>
        public async Task GetLocationAsync()
        {
            try
            {
                var request = new GeolocationRequest(GeolocationAccuracy.Medium);
                Location location = await Geolocation.GetLocationAsync(request);
                if (location != null)
                {
                    double Latitude = location.Latitude;
                    double Longitude = location.Longitude;
                    RestClient client = new RestClient();
                    string addr = ServerSetting.Address("https://apis.map.qq.com/ws/geocoder/v1/?location=" + Latitude.ToString() + "," + Longitude.ToString() + "&key=" + "YOUR_MAP_API_KEY" + "&get_poi=1");
                    RestRequest restRequest = new RestRequest(addr);
                    IRestResponse res = client.Execute(restRequest);
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        JsonDocument doc = JsonDocument.Parse(res.Content);
                        JsonElement root = doc.RootElement;
                        JsonElement elem = root.GetProperty("result");
                        elem = elem.GetProperty("address_component");
                        // The component's Province, City and District fill the address, with
                        // District stored as County. They are also joined into Prefix.
                        Models.AddressComponent component = JsonSerializer.Deserialize<AddressComponent>(elem.ToString(), options);
                        Prefix = component.Province + component.City + component.District;
                        Address.Province = component.Province;
                        Address.City = component.City;
                        Address.County = component.District;
                    }
                    else
                        MessagingCenter.Send<object, string>(new object(), "Hi", "地址解析失败！");
                }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Each catch maps one location failure type to its own message. The general
                // Exception catch must stay last, because C# rejects a general catch placed before
                // more specific ones.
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
        }
        #endregion
    }
}
