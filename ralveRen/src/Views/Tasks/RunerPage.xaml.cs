/*
 * Code-behind for a task-entry page that fills the view model's Task from the page's pickers, a
 * checkbox, a photo upload and addresses left in Application.Current.Properties. The constructor
 * builds one RunerViewModel from the category and uses it as both the binding context and the
 * object the handlers write to. Each time the page appears, it reads any pending "Source" or
 * "Target" address. Picking a thumbnail uploads the photo and stores the path the server returns.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using System;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RunerPage : ContentPage
    {
        public RunerViewModel viewModel;
        public RunerPage(string category)
        {
            InitializeComponent();
            // The field and BindingContext point to the same instance, so handler writes to
            // viewModel.Task reach the bound UI.
            BindingContext = viewModel = new RunerViewModel(category);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Addresses arrive as camelCase JSON under "Source" and "Target". Each is parsed into
            // an Address and then removed, so it is applied only once, on the next appearance
            // after it was stored.
            if (Application.Current.Properties.ContainsKey("Source"))
            {
                string str = Application.Current.Properties["Source"].ToString();
                JsonSerializerOptions options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                };
                viewModel.Task.Pickuper = JsonSerializer.Deserialize<Address>(str, options);
                Application.Current.Properties.Remove("Source");
            }
            if (Application.Current.Properties.ContainsKey("Target"))
            {
                string str = Application.Current.Properties["Target"].ToString();
                JsonSerializerOptions options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                };
                viewModel.Task.Recipienter = JsonSerializer.Deserialize<Address>(str, options);
                Application.Current.Properties.Remove("Target");
            }
        }

        private async void Thumb_Tapped(object sender, EventArgs e)
        {
            await Plugin.Media.CrossMedia.Current.Initialize();

            var file = await Plugin.Media.CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions
            {
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium
            });

            // A null file means no photo was chosen, so nothing is uploaded.
            if (file == null)
            {
                return;
            }
            else
            {
                Stream stream = file.GetStream();
                if (stream!=null)
                {
                    using (HttpClient client = new HttpClient())
                    {
                        byte[] data = new byte[1024];
                        MemoryStream buffer = new MemoryStream();
                        // The photo is copied into memory in 1024-byte chunks until Read returns
                        // 0.
                        while (true)
                        {
                            int count = stream.Read(data, 0, 1024);
                            if (count == 0)
                                break;
                            buffer.Write(data, 0, count);
                        }
                        // Rewinding is required because writing left the position at the end, and
                        // StreamContent would otherwise send an empty body.
                        buffer.Position = 0;
                        // The boundary is "Upload----" plus the current tick count in hex.
                        using (MultipartFormDataContent multiContent = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x")))
                        {
                            multiContent.Add(new StreamContent(buffer), "file", "upload.jpg");
                            multiContent.Add(new StringContent("tasks"), "control");

                            using (HttpResponseMessage response = await client.PostAsync(Utility.ServerSetting.Address("https://tasks.example/api/FileUpload/UpFile"), multiContent))
                            {
                                // On a non-success status the task and image are left unchanged.
                                if (response.IsSuccessStatusCode)
                                {
                                    // The response body is treated as a server-relative path. It
                                    // is saved as-is and prefixed with the host to display the
                                    // image.
                                    string url= await response.Content.ReadAsStringAsync();
                                    viewModel.Task.Thumb = url;
                                    // Caching is off so a newly uploaded image is fetched rather
                                    // than served from cache.
                                    Thumb.Source = new UriImageSource { CachingEnabled = false, Uri = new Uri("https://tasks.example" + url) };
                                }
                            }
                        }
                    }
                }
            }
        }

        private void Limit_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = Limit.SelectedItem as string;
            viewModel.Task.Limit = str;
            // LimitFlag is true only for this exact option string; any other selection, including
            // null, clears it.
            if(str== "实时抢单")
            {
                viewModel.LimitFlag = true;
            }
            else
            {
                viewModel.LimitFlag = false;
            }
        }

        private void Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = Level.SelectedItem as string;
            viewModel.Task.Level = str;
        }

        private void TimeLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = TimeLimit.SelectedItem as string;
            // int.Parse throws if the selected item is null or not numeric.
            viewModel.Task.TimeLimit = int.Parse(str);
        }

        private void BathChk_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // Unchecking clears both the stored batch and its text box; checking changes nothing
            // here.
            if (!e.Value)
            {
                viewModel.Task.Batch = null;
                BthTxt.Text = null;
            }
        }
    }
}
