/*
 * Shows and edits one task through a TaskDetailsViewModel that serves as the page's binding
 * context. The constructor wires the album collection and a "Navb" message from that view model,
 * and OnAppearing reloads the task off the UI thread. Album, thumbnail and selection handlers
 * either post a multipart upload and store the server path, or push viewer and detail pages. In
 * the album list, an entry whose Link is "addnew.png" acts as the add tile rather than a photo.
 */
using ralveRen.Models;
using ralveRen.Services;
using ralveRen.ViewModels;
using ralveRen.Views.Admin;
using ralveRen.Views.Helper;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Linq;
using System.Net.Http;
using System.IO;
using System.Text.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using System.Threading;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskDetailsPage : ContentPage
    {

        /// <summary>
        /// Created once in the constructor and also assigned as BindingContext, so XAML bindings
        /// and these handlers share the same view model state.
        /// </summary>
        public TaskDetailsViewModel viewModel;

        public TaskDetailsPage(Guid id)
        {
            InitializeComponent();

            BindingContext = viewModel = new TaskDetailsViewModel(id);

            // Each album tap either starts an upload (add tile, under ten entries) or offers
            // delete, view and browse actions; the selection is cleared at the end so the same
            // item can be tapped again.
            Photo.SelectionChanged += async (sender, e) =>
            {
                var album = e.CurrentSelection.FirstOrDefault() as Album;

                if (album != null)
                {
                    // With ten entries a tap on the add tile falls through to the action sheet
                    // instead of uploading.
                    if (album.Link == "addnew.png" && viewModel.Albums.Count < 10)
                    {
                        (sender as CollectionView).IsEnabled = false;
                        await CrossMedia.Current.Initialize();

                        var response = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
                        {
                            PhotoSize = PhotoSize.Small
                        });
                        // A null result means the picker returned no photo, so the handler stops
                        // without uploading.
                        if (response == null)
                        {
                            (sender as CollectionView).IsEnabled = true;
                            return;
                        }

                        try
                        {
                        Stream fileStream = response.GetStream();
                        if (fileStream != null)
                        {
                            using (HttpClient client = new HttpClient())
                            {
                                // Copies the picked image into memory in 1024-byte chunks; a
                                // zero-byte read marks the end of the source stream.
                                byte[] buffer = new byte[1024];
                                MemoryStream memoryStream = new MemoryStream();
                                while (true)
                                {
                                    int bytesRead = fileStream.Read(buffer, 0, 1024);
                                    if (bytesRead == 0)
                                        break;
                                    memoryStream.Write(buffer, 0, bytesRead);
                                }
                                // Rewinds so StreamContent sends the buffer from its first byte
                                // rather than from the end where writing stopped.
                                memoryStream.Position = 0;

                                // The boundary string is built from the current tick count in hex.
                                using (MultipartFormDataContent content = new MultipartFormDataContent($"Upload----{DateTime.Now.Ticks.ToString("x")}"))
                                {
                                    content.Add(new StreamContent(memoryStream), "file", "upload.jpg");
                                    // The form carries the file, the task id and a "tasks" control
                                    // value, and the task id is also part of the URL path.
                                    content.Add(new StringContent(viewModel.Task.Id.ToString()), "id");
                                    content.Add(new StringContent("tasks"), "control");
                                    using (HttpResponseMessage response2 = await client.PostAsync(Utility.ServerSetting.Address($"https://app.example/api/FileUpload/UpAlbum/{viewModel.Task.Id}"), content))
                                    {
                                        if (response2.IsSuccessStatusCode)
                                        {
                                            var result = await response2.Content.ReadAsStringAsync();
                                            // Camel-case naming maps the server's JSON property
                                            // names onto Album's properties.
                                            var options = new JsonSerializerOptions
                                            {
                                                WriteIndented = true,
                                                PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                                            };
                                            var foler = JsonSerializer.Deserialize<Album>(result, options);
                                            // The returned Link is a server path, so the host is
                                            // prefixed to make it loadable.
                                            foler.Link = "https://app.example" + foler.Link;
                                            // Up to eight entries the new album goes just before
                                            // the last entry, the add tile. Example: with 5
                                            // entries it is inserted at index 4. With 9 entries
                                            // the item at index 8 is removed and the album is
                                            // appended, so the list stays at nine, now without the
                                            // add tile.
                                            if (viewModel.Albums.Count <= 8)
                                                viewModel.Albums.Insert(viewModel.Albums.Count - 1, foler);
                                            else
                                            {
                                                viewModel.Albums.RemoveAt(8);
                                                viewModel.Albums.Insert(viewModel.Albums.Count, foler);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        }
                        catch (Exception)
                        {
                            // Any exception from reading, posting or deserializing ends here; a
                            // failed status code shows no alert.
                            await DisplayAlert("操作提示", "上传失败", "确定");
                        }
                        finally
                        {
                            (sender as CollectionView).IsEnabled = true;
                        }
                    }
                    else
                    {
                        // Cancel or dismissing the sheet returns a value that matches no case, so
                        // nothing happens.
                        var action = await DisplayActionSheet("操作选择", "取消", null, "删除", "查看", "相册");
                        switch (action)
                        {
                            case "删除":
                                viewModel.RemovePhoto(album);
                                break;
                            case "查看":
                                await Navigation.PushAsync(new ImageViewer(album.Link));
                                break;
                            case "相册":
                                // The album viewer gets the tapped link plus every link except the
                                // add tile's.
                                await Navigation.PushAsync(new AlbumViewer(album.Link, viewModel.Albums.Where(a => a.Link != "addnew.png").Select(a => a.Link).ToList()));
                                break;
                        }
                    }
                }
                // Runs for both the upload and the action paths.
                Photo.SelectedItem = null;
            };
            // The final argument limits the subscription to messages sent by this page's view
            // model; the message text is shown before the page is popped.
            MessagingCenter.Subscribe<TaskDetailsViewModel, string>(this, "Navb", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PopAsync();
            }, viewModel);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, including returning from pushed pages, and on a
            // thread-pool thread so the load does not block the UI.
            ThreadPool.QueueUserWorkItem(o => viewModel.LoadTask());
        }


        /// <summary>
        /// Uploads a new thumbnail to the generic file endpoint with only the control field and no
        /// task id; the response body is used directly as the image path.
        /// </summary>
        private async void Thumb_Tapped(object sender, EventArgs e)
        {
            await CrossMedia.Current.Initialize();

            var response = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
            {
                PhotoSize = PhotoSize.Small
            });

            if (response == null)
            {
                return;
            }
            Stream fileStream = response.GetStream();
            if (fileStream != null)
            {
                using (HttpClient client = new HttpClient())
                {
                    byte[] buffer = new byte[1024];
                    MemoryStream memoryStream = new MemoryStream();
                    while (true)
                    {
                        int bytesRead = fileStream.Read(buffer, 0, 1024);
                        if (bytesRead == 0)
                            break;
                        memoryStream.Write(buffer, 0, bytesRead);
                    }
                    memoryStream.Position = 0;

                    using (MultipartFormDataContent content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x")))
                    {
                        content.Add(new StreamContent(memoryStream), "file", "upload.jpg");
                        content.Add(new StringContent("tasks"), "control");
                        using (HttpResponseMessage response2 = await client.PostAsync(Utility.ServerSetting.Address("https://app.example/api/FileUpload/UpFile"), content))
                        {
                            if (response2.IsSuccessStatusCode)
                            {
                                var result = await response2.Content.ReadAsStringAsync();
                                viewModel.Task.Thumb = result;
                                // Caching is disabled so the new image is fetched rather than a
                                // cached earlier one.
                                Thumb.Source = new UriImageSource()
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

        private void Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast yields null when nothing is selected, which is then stored as the task
            // level.
            var item = Level.SelectedItem as string;
            viewModel.Task.Level = item;
        }

        private void Steps_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var step = e.CurrentSelection.FirstOrDefault() as Step;

            if (step != null)
            {
                // The navigation task is not awaited, so the selection is cleared right away.
                Navigation.PushAsync(new SinglePage(step, true));
            }
            Steps.SelectedItem = null;
        }

        private void Photos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Takes the collection from sender, so this handler can serve more than one photo
            // collection.
            var image = sender as CollectionView;
            var photo = e.CurrentSelection.FirstOrDefault() as Photo;

            if (photo != null)
            {
                Navigation.PushAsync(new ImageViewer(photo.Link));
            }
            image.SelectedItem = null;
        }

        private async void Audit_Clicked(object sender, EventArgs e)
        {
            // Only these three task statuses allow viewing audit credentials; any other status
            // shows an alert instead.
            if (viewModel.Task.Status == "已完成" || viewModel.Task.Status == "展示中" || viewModel.Task.Status == "已暂停")
            {
                await Navigation.PushAsync(new CredentialsPage(viewModel.Task.Id));
            }
            else
            {
                await DisplayAlert("操作提示", "该任务暂不支持查看审核信息！", "确定");
            }
        }
    }
}
