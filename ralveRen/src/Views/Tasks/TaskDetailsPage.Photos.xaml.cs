/*
 * Handles taps on the task's photo grid. A tile whose Link is "addnew.png" acts as an add button:
 * it picks a photo, uploads it as multipart form data and inserts the returned Album into
 * viewModel.Albums. Any other tile offers delete, single view or album browsing. The grid is
 * disabled while an upload runs, and the selection is cleared afterwards so the same tile can be
 * tapped again. OnViewModelMessage shows a message and then leaves the page.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Helper;
using Plugin.Media;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ralveRen.Views.Tasks
{
    public partial class TaskDetailsPage : ContentPage
    {
        /// <summary>
        /// 选择图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async private void Photo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object seltem = e.CurrentSelection.FirstOrDefault();
            Album album = seltem as Album;
            if (album != null)
            {
                // The Count < 10 check caps the grid at ten entries including the add tile. At ten
                // entries, tapping the add tile falls through to the action sheet instead.
                if (album.Link == "addnew.png" && viewModel.Albums.Count < 10)
                {
                    (sender as CollectionView).IsEnabled = false;
                    await CrossMedia.Current.Initialize();

                    var file = await CrossMedia.Current.PickPhotoAsync(new  Plugin.Media.Abstractions.PickMediaOptions()
                    {
                        PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium
                    });
                    // A cancelled pick returns null. The grid is re-enabled and the selection
                    // cleared here because the try/finally below is never entered.
                    if (file == null)
                    {
                        (sender as CollectionView).IsEnabled = true;
                        (Photo as SelectableItemsView).SelectedItem = null;
                        return;
                    }
                    try
                    {
                    Stream stream = file.GetStream();
                    if (stream != null)
                    {

                        using HttpClient client = new HttpClient();
                        var buffer = new byte[1024];
                        var ms = new MemoryStream();
                        // Copies the whole picked stream into memory in 1024-byte chunks; a Read
                        // result of 0 marks the end of the stream.
                        while (true)
                        {
                            var read = stream.Read(buffer, 0, 1024);
                            if (read == 0)
                                break;

                            ms.Write(buffer, 0, read);
                        }
                        // Rewinds the buffer so StreamContent sends from the first byte. Left at
                        // the end, the upload body would be empty.
                        ms.Position = 0;
                        using var content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x"));
                        content.Add(new StreamContent(ms), "file", "upload.jpg");
                        content.Add(new StringContent("id"), viewModel.Task.Id.ToString());
                        content.Add(new StringContent("tasks"), "control");
                        using var httpResponseMessage = await client.PostAsync(Utility.ServerSetting.Address("https://tasks-service.example/api/FileUpload/UpAlbum/" + viewModel.Task.Id.ToString()), content);
                        if (httpResponseMessage.IsSuccessStatusCode)
                        {
                            var results = await httpResponseMessage.Content.ReadAsStringAsync();
                            var options = new JsonSerializerOptions
                            {
                                WriteIndented = true,
                                PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                            };
                            var jsonalbum = JsonSerializer.Deserialize<Album>(results, options);
                            // The server's Link is prefixed with the service host before the tile
                            // is shown.
                            jsonalbum.Link = "https://tasks-service.example" + jsonalbum.Link;
                            // New photos go just before the last entry, so an add tile in last
                            // place stays last. For example, 2 photos plus the tile (Count 3)
                            // inserts at index 2. With 8 photos plus the tile (Count 9), the else
                            // branch removes index 8, the tile, and appends the photo, leaving 9
                            // photos and no add tile.
                            if (viewModel.Albums.Count <= 8) viewModel.Albums.Insert(viewModel.Albums.Count - 1, jsonalbum);
                            else
                            {
                                viewModel.Albums.RemoveAt(8);
                                viewModel.Albums.Insert(viewModel.Albums.Count, jsonalbum);
                            }
                        }
                    }
                    }
                    catch (Exception)
                    {
                        // Any exception while reading, posting or parsing lands here. A
                        // non-success status code does not throw and shows no alert.
                        await DisplayAlert("操作提示", "上传失败", "确定");
                    }
                    finally
                    {
                        (sender as CollectionView).IsEnabled = true;
                    }
                }
                else
                {
                    // Choosing cancel returns "取消", which the default case ignores.
                    string str = await DisplayActionSheet("操作选择", "取消", null, "删除", "查看", "相册");

                    switch (str)
                    {
                        case "删除":
                            viewModel.RemovePhoto(album);
                            break;
                        case "查看":
                            await Navigation.PushAsync(new ImageViewer(album.Link));
                            break;
                        case "相册":
                            // Passes the tapped link plus every link except the add tile, so the
                            // viewer can page through all photos.
                            await Navigation.PushAsync(new AlbumViewer(album.Link, viewModel.Albums.Where(a => a.Link != "addnew.png").Select(a => a.Link).ToList()));
                            break;
                        default: break;
                    }
                }
            }
            //取消选择
            (Photo as SelectableItemsView).SelectedItem = null;
        }
        /// <summary>
        /// Shows the message text, then pops this page off the navigation stack once the alert is
        /// dismissed.
        /// </summary>
        async void OnViewModelMessage(TaskDetailsViewModel sender, string arg)
        {
            await DisplayAlert("操作提示", arg, "确定");
            await Navigation.PopAsync();
        }
    }
}
