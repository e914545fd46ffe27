/*
 * Shows a task's provider view model and lets the user manage its photo list through the Photo
 * collection view. Tapping the add tile picks a photo from the device, copies it into memory,
 * posts it as multipart form data for the current schedule, and inserts the album the server
 * returns into the view model's Albums. Tapping any other item offers viewing, deleting or
 * browsing all photos. A "Suc" message from the same view model shows its text and returns to the
 * root page.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Helper;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProviderPage : ContentPage
    {
        public ProviderViewModel viewModel;
        public ProviderPage(Guid taskId)
        {
            InitializeComponent();
            // The view model is built from the task id and serves both as binding context and as
            // the data the handlers below read and change.
            BindingContext = viewModel = new ProviderViewModel(taskId);
            Photo.SelectionChanged += async (sender, e) =>
            {
                var s = e.CurrentSelection.FirstOrDefault();
                var album = s as Album;
                // Clearing SelectedItem at the end raises this handler again with an empty
                // selection, so album is null and only the reset runs.
                if (album != null)
                {
                    // The add tile starts a pick only while Albums holds fewer than ten items;
                    // otherwise it gets the same action sheet as a photo.
                    if (album.Link == "addnew.png" && viewModel.Albums.Count < 10)  //新增
                    {
                        //禁用
                        (sender as CollectionView).IsEnabled = false;
                        // The list stays disabled through picking and uploading so a second tap
                        // cannot start another upload; each exit path re-enables it.
                        await CrossMedia.Current.Initialize();
                        var mediaFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions { PhotoSize = PhotoSize.Medium });
                        if (mediaFile == null)
                        {
                            (sender as CollectionView).IsEnabled = true;
                            // Selection is cleared before returning so the add tile can be tapped
                            // again.
                            Photo.SelectedItem = null;
                            return;
                        }

                        try
                        {
                        var stream = mediaFile.GetStream();
                        if (stream != null)
                        {
                            //在此处理图片上传操作
                            using (var client = new HttpClient())
                            {
                                byte[] buffer = new byte[1024];
                                int size;
                                var ms = new System.IO.MemoryStream();
                                while (true)
                                {
                                    // Copies the picked photo into memory in 1024-byte chunks
                                    // until Read returns 0.
                                    size = stream.Read(buffer, 0, 1024);
                                    if (size == 0)
                                    {
                                        break;
                                    }

                                    ms.Write(buffer, 0, size);
                                }
                                // Rewinds the copy so the upload content is read from its first
                                // byte.
                                ms.Position = 0;
                                // The boundary is made distinct per upload from the current tick
                                // count in hex.
                                using (var content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x")))
                                {
                                    content.Add(new StreamContent(ms), "file", "upload.jpg");
                                    content.Add(new StringContent("schedules"), "control");
                                    using (var r = await client.PostAsync(Utility.ServerSetting.Address("https://app.example/api/FileUpload/UpAlbum/" + viewModel.Schedule.Id.ToString()), content))
                                    {
                                        if (r.IsSuccessStatusCode)
                                        {
                                            var rstr = await r.Content.ReadAsStringAsync();
                                            var options = new JsonSerializerOptions()
                                            {
                                                WriteIndented = true,
                                                PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                                            };
                                            var rx = JsonSerializer.Deserialize<Album>(rstr, options);
                                            // The album returned by the server gets the host
                                            // prefixed to its Link before it is shown.
                                            rx.Link = "https://app.example" + rx.Link;
                                            /* 先判断是否达到最大数量，如果是，则先删除addnew图片 */
                                            if (viewModel.Albums.Count <= 8)
                                                viewModel.Albums.Insert(viewModel.Albums.Count - 1, rx);
                                            else
                                            {
                                                // With at most eight items the photo goes just
                                                // before the last item, e.g. at index 2 of three
                                                // items, giving four; with nine, the item at index 8
                                                // is dropped and the photo appended, so the count
                                                // stays nine.
                                                viewModel.Albums.RemoveAt(8);
                                                viewModel.Albums.Insert(viewModel.Albums.Count, rx);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        }
                        catch (Exception)
                        {
                            // Any exception while reading, posting or parsing gives this one
                            // alert; a non-success status gives no alert at all.
                            await DisplayAlert("操作提示", "上传失败", "确定");
                        }
                        finally
                        {
                            (sender as CollectionView).IsEnabled = true;
                        }
                    }
                    else
                    {
                        // Cancelling yields a value that no case matches, so nothing happens.
                        var selAction = await DisplayActionSheet("操作选择", "取消", null, "删除", "查看", "相册");
                        switch (selAction)
                        {
                            case "查看":
                                await Navigation.PushAsync(new ImageViewer(album.Link));
                                break;
                            case "删除":
                                viewModel.RemovePhoto(album);
                                break;
                            case "相册":
                                // The album viewer gets the tapped link plus every link in Albums
                                // except the add tile.
                                await Navigation.PushAsync(new AlbumViewer(album.Link, viewModel.Albums.Where(a => a.Link != "addnew.png").Select(a => a.Link).ToList()));
                                break;
                        }
                    }
                }
                Photo.SelectedItem = null;
            };
            // Only messages sent by this page's own view model are handled; the page shows the
            // text, then pops back to the root.
            MessagingCenter.Subscribe<ProviderViewModel, String>(this, "Suc", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PopToRootAsync();
            }, viewModel);
        }
    }
}
