/*
 * Handles taps on the task's photo grid for a release page. Tapping the "addnew.png" item while
 * there are fewer than ten albums opens the device photo picker, copies the picked image into
 * memory and posts it as multipart form data to the upload endpoint for the current task. The
 * returned Album is put into viewModel.Albums. Tapping any other item shows an action sheet that
 * removes the photo, opens it alone, or opens it among all real photos. The selection is cleared
 * at the end so the same item can be tapped again.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.Http;
using System.IO;
using ralveRen.Models;
using System.Text.Json;
using Xamarin.Essentials;
using System.Net.Http.Headers;
using ralveRen.Settings;
using System.Threading.Tasks;
using System.Linq;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;
using ralveRen.Views.Helper;
using ralveRen.ViewModels;
using Xamarin.Forms.PlatformConfiguration;

namespace ralveRen.Views.Tasks
{
    public partial class ReleasePage : ContentPage
    {
        /// <summary>
        /// Each cell is a fixed 105 by 105 grid whose image fills and crops to the cell, with its
        /// source bound to the item's Link.
        /// </summary>
        DataTemplate PhotoItemTemplate => new DataTemplate(() =>
        {
            var image = new Image { Aspect = Aspect.AspectFill };
            image.SetBinding(Image.SourceProperty, "Link");
            var grid = new Grid { WidthRequest = 105, HeightRequest = 105 };
            grid.Children.Add(image);
            return grid;
        });

        async void Photo_SelectionChanged(System.Object sender, SelectionChangedEventArgs e)
        {
            var current = e.CurrentSelection.FirstOrDefault();

            if (current is Album clickItem && clickItem != null)
            {
                // "addnew.png" marks the add tile, and new uploads are allowed only while the list
                // holds fewer than ten items.
                if (clickItem.Link == "addnew.png" && viewModel.Albums.Count < 10)
                {
                    (sender as CollectionView).IsEnabled = false;
                    // The media plugin is initialized before picking, and the grid stays disabled
                    // until the upload ends so a second tap cannot start another pick.
                    await Plugin.Media.CrossMedia.Current.Initialize();
                    var photo = await Plugin.Media.CrossMedia.Current
                        .PickPhotoAsync(new Plugin.Media.Abstractions
                        .PickMediaOptions { PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium });
                    // A cancelled pick yields null, so the grid is re-enabled and the selection
                    // cleared before returning.
                    if (photo == null)
                    {
                        (sender as CollectionView).IsEnabled = true;
                        this.Photo.SelectedItem = null;
                        return;
                    }
                    var fileStream = photo.GetStream();
                    try
                    {

                    if (fileStream != null)
                    {
                        using (var client = new HttpClient())
                        {
                            // The picked stream is copied in 1024-byte chunks into a MemoryStream,
                            // and a read of zero ends the loop.
                            byte[] bytes = new byte[1024];
                            var data = new MemoryStream();
                            while (true)
                            {
                                int len = fileStream.Read(bytes, 0, 1024);
                                if (len == 0)
                                    break;
                                data.Write(bytes, 0, len);
                            }
                            // The position is rewound to zero so that StreamContent sends the
                            // buffer from its start.
                            data.Position = 0;
                            // The boundary is made unique per request from the current tick count
                            // in hex. The form carries the image as "file" with the name
                            // upload.jpg and the text "tasks" as "control".
                            using (var content = new MultipartFormDataContent
                                     ("Upload----" + DateTime.Now.Ticks.ToString("x"))
                            {
                                { new StreamContent(data), "file", "upload.jpg" },
                                { new StringContent("tasks"), "control" }
                            })
                            {
                                using (var result = await client.PostAsync
                                    ("https://tasks.example/api/FileUpload/UpAlbum/"
                                    + viewModel.Task.Id, content))
                                {
                                    if (result.IsSuccessStatusCode)
                                    {
                                        var data1 = await result.Content.ReadAsStringAsync();
                                        // Camel-case naming lets lower-case JSON keys in the
                                        // response fill the Album properties.
                                        var options = new JsonSerializerOptions
                                        {
                                            WriteIndented = true,
                                            PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                                        };
                                        var albm = JsonSerializer.Deserialize<Album>(data1, options);
                                        // The server returns a relative Link, so the host is
                                        // prepended to make it loadable by the Image binding.
                                        albm.Link = "https://tasks.example" + albm.Link;
                                        // With 8 or fewer items, the album goes before the last
                                        // item: for Count 3 it is inserted at index 2, giving
                                        // Count 4.
                                        if (viewModel.Albums.Count <= 8)
                                        {
                                            viewModel.Albums.Insert(viewModel.Albums.Count - 1, albm);
                                        }
                                        else
                                        {
                                            // With 9 items, the last one at index 8 is dropped and
                                            // the new album is appended at index 8, so Count stays
                                            // 9.
                                            viewModel.Albums.RemoveAt(8);
                                            viewModel.Albums.Insert(viewModel.Albums.Count, albm);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    }
                    catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException) { }
                    (sender as CollectionView).IsEnabled = true;
                }
                else
                {
                    // The sheet offers delete, view and album, with a cancel option. Cancelling
                    // matches no case, so nothing happens.
                    var actions = await DisplayActionSheet("操作选择", "取消", null,
                        "删除", "查看", "相册");
                    switch (actions)
                    {
                        case "删除":
                            viewModel.RemovePhoto(clickItem);
                            break;
                        case "查看":
                            await Navigation.PushAsync(new ImageViewer(clickItem.Link));
                            break;
                        case "相册":
                            // The album viewer gets the tapped link plus every link except the add
                            // tile.
                            await Navigation.PushAsync(new AlbumViewer(clickItem.Link,
                               viewModel.Albums.Where(a => a.Link != "addnew.png").Select(a => a.Link).ToList()));
                            break;
                    }
                }
            }
            // Clearing the selection lets the same item fire SelectionChanged again on its next
            // tap.
            this.Photo.SelectedItem = null;
        }
    }
}
