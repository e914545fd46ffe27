/*
 * A Xamarin.Forms page for identity verification that only opens for a logged-in user and binds
 * its controls to a ValidateViewModel. Three tap handlers share one flow: pick a photo from the
 * device library, copy it into memory, and POST it as multipart form data to an upload endpoint.
 * On success each handler turns the returned path into an image source and writes the same string
 * to the matching field of viewModel.User. The sex picker writes its choice straight into that
 * same user object, so the view model collects all the page's input.
 */
using System;
using System.IO;
using System.Net.Http;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Validate : ContentPage
    {
        //定义全局变量
        public ValidateViewModel viewModel;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Validate()
        {
            // InitializeComponent must run first so the named controls (frontImage, backImage,
            // Avatar, Sex) exist before any handler uses them.
            InitializeComponent();
            //检测当前是否为登录状态
            if (!Application.Current.Properties.ContainsKey("userId"))
            {
                // When no "userId" key is stored, the page alerts, leaves itself, opens Login and
                // returns early, so viewModel is assigned only when a user id is present.
                DisplayAlert("操作提示", "未检测到登录信息，请先登录后再进行实名认证！", "确定");
                Navigation.PopAsync();
                Navigation.PushAsync(new Login());
                return;
            }
            //将界面的绑定模型定义为ViewModel
            viewModel = new ValidateViewModel();
            // Bindings in the XAML resolve against this view model, and the handlers below write
            // into its User object.
            this.BindingContext = viewModel;
        }

        /// <summary>
        /// 证件上传-正面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Front_TappedAsync(object sender, EventArgs e)
        {
            // The media plugin is initialized before each pick. A cancelled pick yields null, and
            // the handler then returns without uploading.
            await CrossMedia.Current.Initialize();
            MediaFile file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
            {
                PhotoSize = PhotoSize.Medium,
            });
            //如果实际选择的文件为Null则直接返回
            if (file == null) return;
            //创建ajax请求
            Stream stream = file.GetStream();
            // With no stream, nothing is sent and the page stays as it was.
            if (stream != null)
            {
                using (HttpClient client = new HttpClient())
                {
                    Byte[] bytes = new Byte[1024];
                    MemoryStream memoryStream = new MemoryStream();
                    // The photo is copied in 1024-byte chunks until Read returns 0. For example, a
                    // 2500-byte photo is read as 1024, 1024 and 452 bytes, then 0 ends the loop.
                    while (true)
                    {
                        int i = stream.Read(bytes, 0, 1024);
                        if (i == 0)
                            break;
                        memoryStream.Write(bytes, 0, i);
                    }
                    // Writing left the position at the end, so it is rewound to 0. Otherwise
                    // StreamContent would send an empty body.
                    memoryStream.Position = 0;
                    // The boundary is the current tick count in hex, so a tick value of 255 gives
                    // "Upload----ff".
                    string boundary = "Upload----" + DateTime.Now.Ticks.ToString("x");
                    using (MultipartFormDataContent content = new MultipartFormDataContent(boundary))
                    {
                        // The image goes in a part named "file" with the fixed file name
                        // upload.jpg, whatever the source file was called.
                        content.Add(new StreamContent(memoryStream), "file", "upload.jpg");
                        // An extra form field "control" with the value "users" goes with the
                        // identity card uploads.
                        content.Add(new StringContent("users"), "control");
                        // The endpoint address is passed through Utility.ServerSetting.Address
                        // before posting.
                        using (HttpResponseMessage response = await client.PostAsync(Utility.ServerSetting.Address("https://app.example/api/FileUpload/UpFile"), content))
                        {
                            // A non-success status leaves both the image and the model unchanged,
                            // and the user sees no message.
                            if (response.IsSuccessStatusCode)
                            {
                                string result = await response.Content.ReadAsStringAsync();
                                // The response body is treated as a path: it is appended to the
                                // fixed host to build the display URI. Caching is turned off, so
                                // the image is always fetched from the server instead of a stored
                                // copy.
                                frontImage.Source = new UriImageSource
                                {
                                    CachingEnabled = false,
                                    Uri = new Uri("https://app.example" + result)
                                };
                                // The raw returned path, not the full URI, is kept as the
                                // front-side value.
                                viewModel.User.IcFront = result;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 证件上传-反面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Back_TappedAsync(object sender, EventArgs e)
        {
            // This follows the same pick, copy and upload steps as the front side, with the same
            // endpoint and "control" field; only the target image and model field differ.
            await CrossMedia.Current.Initialize();
            MediaFile file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
            {
                PhotoSize = PhotoSize.Medium,
            });
            //如果实际选择的文件为Null则直接返回
            if (file == null) return;
            //创建ajax请求
            Stream stream = file.GetStream();
            if (stream != null)
            {
                using (HttpClient client = new HttpClient())
                {
                    Byte[] bytes = new Byte[1024];
                    MemoryStream memoryStream = new MemoryStream();
                    while (true)
                    {
                        int i = stream.Read(bytes, 0, 1024);
                        if (i == 0)
                            break;
                        memoryStream.Write(bytes, 0, i);
                    }
                    memoryStream.Position = 0;
                    string boundary = "Upload----" + DateTime.Now.Ticks.ToString("x");
                    using (MultipartFormDataContent content = new MultipartFormDataContent(boundary))
                    {
                        content.Add(new StreamContent(memoryStream), "file", "upload.jpg");
                        content.Add(new StringContent("users"), "control");

                        using (HttpResponseMessage response = await client.PostAsync(Utility.ServerSetting.Address("https://app.example/api/FileUpload/UpFile"), content))
                        {
                            if (response.IsSuccessStatusCode)
                            {
                                string result = await response.Content.ReadAsStringAsync();
                                backImage.Source = new UriImageSource
                                {
                                    CachingEnabled = false,
                                    Uri = new Uri("https://app.example" + result)
                                };
                                // The back-side value likewise stores the server path without the
                                // host prefix.
                                viewModel.User.IcBack = result;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 头像设置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Avatar_Tapped(object sender, EventArgs e)
        {
            // This repeats the same pick and copy steps for the profile picture.
            await CrossMedia.Current.Initialize();
            MediaFile file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
            {
                PhotoSize = PhotoSize.Medium,
            });
            //如果实际选择的文件为Null则直接返回
            if (file == null) return;
            //创建ajax请求
            Stream stream = file.GetStream();
            if (stream != null)
            {
                using (HttpClient client = new HttpClient())
                {
                    Byte[] bytes = new Byte[1024];
                    MemoryStream memoryStream = new MemoryStream();
                    while (true)
                    {
                        int i = stream.Read(bytes, 0, 1024);
                        if (i == 0)
                            break;
                        memoryStream.Write(bytes, 0, i);
                    }
                    memoryStream.Position = 0;
                    string boundary = "Upload----" + DateTime.Now.Ticks.ToString("x");
                    using (MultipartFormDataContent content = new MultipartFormDataContent(boundary))
                    {
                        // The avatar upload sends only the file part, with no "control" field, to
                        // a separate avatar endpoint.
                        content.Add(new StreamContent(memoryStream), "file", "upload.jpg");

                        using (HttpResponseMessage response = await client.PostAsync(Utility.ServerSetting.Address("https://app.example/api/FileUpload/UpAvatar"), content))
                        {
                            if (response.IsSuccessStatusCode)
                            {
                                string result = await response.Content.ReadAsStringAsync();
                                // The model is updated before the image is shown; both use the
                                // same returned path.
                                viewModel.User.Avatar = result;
                                Avatar.Source = new UriImageSource
                                {
                                    CachingEnabled = false,
                                    Uri = new Uri("https://app.example" + result)
                                };
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选择性别事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "as" cast yields null when nothing is selected or the item is not a string, and
            // that null is stored unchanged on the user.
            string sex = Sex.SelectedItem as string;
            viewModel.User.Sex = sex;
        }
    }
}
