/*
 * Backs a profile-editing page. The constructor creates one view model, and every handler works on
 * it. Tapping the avatar picks a photo, buffers it, uploads it as multipart form data, and on
 * success stores the returned path in the view model's user and reloads the image. Other handlers
 * copy the chosen sex into the user, route the verification tap by the user's state string, or
 * navigate.
 */
using ralveRen.ViewModels;
using System;
using System.IO;
using System.Net.Http;
using Plugin.Media;
using System.IO.Compression;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Models;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Info : ContentPage
    {
        public InfoViewModel viewModel;
        public Info()
        {
            Title = "编辑信息";
            // The same instance is the binding context and the object the handlers update, so
            // edits go to what the page binds to.
            BindingContext = viewModel = new InfoViewModel();
            InitializeComponent();
        }
        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }
        private async void Avatar_Tapped(object sender, EventArgs e)
        {
            await CrossMedia.Current.Initialize();
            var mediaFile = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions { PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium });
            // A cancelled pick returns null and ends the handler without uploading.
            if (mediaFile == null)
            {
                return;
            }

            Stream stream = mediaFile.GetStream();

            if (stream != null)
            {
                using (var client = new HttpClient())
                {
                    byte[] buf = new byte[1024];
                    var ms = new MemoryStream();
                    // Copies the photo into memory in 1024-byte chunks until Read returns 0; for
                    // example, 2500 bytes reads as 1024, 1024, 452, then 0.
                    while (true)
                    {
                        int size = stream.Read(buf, 0, 1024);
                        if (size == 0)
                        {
                            break;
                        }
                        ms.Write(buf, 0, size);
                    }
                    // Rewinds the buffer so StreamContent sends from the start; otherwise the
                    // uploaded body would be empty.
                    ms.Position = 0;

                    using (var content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x")))
                    {
                        content.Add(new StreamContent(ms), "file", "upload.jpg");
                        using (var message = await client.PostAsync(Utility.ServerSetting.Address("https://app.example/api/FileUpload/UpAvatar"), content))
                        {
                            // A failed status leaves the user and the image unchanged, with no
                            // message.
                            if (message.IsSuccessStatusCode)
                            {
                                string str = await message.Content.ReadAsStringAsync();
                                // The response body is used as a server-relative path and appended
                                // to the host to build the image URI, with caching off.
                                viewModel.User.Avatar = str;
                                Avatar.Source = new UriImageSource
                                {
                                    CachingEnabled = false,
                                    Uri = new Uri("https://app.example" + str)
                                };
                            }
                        }
                    }
                }
            }
        }
        private void Sex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection that is not a string, or no selection, stores null.
            string sex = Sex.SelectedItem as string;
            viewModel.User.Sex = sex;
        }
        private void GoAuth_Tapped(object sender, EventArgs e)
        {
            string state = viewModel.User.State;
            // The first two states both open Validate, and unlisted states do nothing.
            switch (state)
            {
                case "未实名":
                    Navigation.PushAsync(new Validate());
                    break;
                case "未通过":
                    Navigation.PushAsync(new Validate());
                    break;
                case "待审核":
                    DisplayAlert("操作提示", "请耐心等待审核！", "确定");
                    break;
                case "已实名":
                    DisplayAlert("操作提示", "您已通过实名审核，无需进行操作！", "确定");
                    break;
                default:
                    break;
            }
        }

        private void Edit_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Validate());
        }
    }
}
