/*
 * Backs a page for attaching photos to a complaint, built for a task id, with its state kept in a
 * ComplaintViewModel. Tapping an item in the photo picker either uploads a newly picked photo or
 * opens a menu for an existing one. The item whose Link is the add-new image acts as the add tile.
 * A server reply to an upload is turned into an Album and inserted into viewModel.Albums.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Helper;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComplaintPage : ContentPage
    {
        public ComplaintViewModel viewModel;

        public ComplaintPage(Guid taskId)
        {
            InitializeComponent();
            // The same view model instance is both the binding context and the one the selection
            // handler changes, so list edits show up in the UI.
            BindingContext = viewModel = new ComplaintViewModel(taskId);

            PhoPicker.SelectionChanged += async (sender, e) =>
            {
                var current = e.CurrentSelection.FirstOrDefault();
                if (current is Album album)
                {
                    // Uploads start only from the add tile and only while Albums holds fewer than
                    // 10 items. Any other tap falls through to the action menu.
                    if (album.Link== "/upload/images/addnew.png"&&viewModel.Albums.Count<10)
                    {
                        (sender as CollectionView).IsEnabled = false;
                        // The media plugin is initialized before each pick.
                        await CrossMedia.Current.Initialize();

                        var mediaFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions { PhotoSize = PhotoSize.Medium });
                        // When the picker is cancelled, the list is re-enabled and the selection
                        // cleared, because the finally block below is not reached on this path.
                        if (mediaFile == null) { (sender as CollectionView).IsEnabled = true; PhoPicker.SelectedItem = null; return; }

                        try
                        {
                        var stream = mediaFile.GetStream();
                        if (stream != null)
                        {
                            using (var client = new HttpClient())
                            {
                                //将文件写入内存
                                byte[] bytes = new byte[1024];
                                var memoryStream = new MemoryStream();
                                while (true)
                                {
                                    // The picked stream is copied into memory in 1024-byte chunks.
                                    // A Read result of 0 marks the end.
                                    var j = stream.Read(bytes, 0, 1024);
                                    if (j == 0)
                                    {
                                        break;
                                    }

                                    memoryStream.Write(bytes, 0, j);
                                }

                                // The position is rewound so that StreamContent sends the bytes
                                // from the start and not an empty body.
                                memoryStream.Position = 0;

                                // The multipart boundary is made unique from the current tick
                                // count in hex.
                                using var content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x"));
                                content.Add(new StreamContent(memoryStream), "file", "upload.jpg");
                                content.Add(new StringContent("complaints"), "control");
                                using var httpResponseMessage = await client.PostAsync(Utility.ServerSetting.Address("https://app.example/api/FileUpload/UpAlbum/"
                                    + viewModel.Complaint.Id), content);
                                // A non-success status adds nothing and shows no alert. Only
                                // thrown exceptions reach the catch.
                                if (httpResponseMessage.IsSuccessStatusCode)
                                {
                                    var res = await httpResponseMessage.Content.ReadAsStringAsync();
                                    var options = new JsonSerializerOptions
                                    {
                                        WriteIndented = true,
                                        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                                    };
                                    var album1 = JsonSerializer.Deserialize<Album>(res, options);
                                    // The new photo goes before the last item. For example, with 3
                                    // items it is inserted at index 2.
                                    if (viewModel.Albums.Count <= 8)
                                        viewModel.Albums.Insert(viewModel.Albums.Count - 1, album1);
                                    else
                                    {
                                        // With 9 items, the item at index 8 is removed and the new
                                        // photo is appended, so the count stays 9.
                                        viewModel.Albums.RemoveAt(8);
                                        viewModel.Albums.Insert(viewModel.Albums.Count, album1);
                                    }
                                }
                            }
                        }
                        }
                        catch (Exception)
                        {
                            // Any exception during reading, upload or parsing shows a failure
                            // alert. The finally block then re-enables the list.
                            await DisplayAlert("操作提示", "上传失败", "确定");
                        }
                        finally
                        {
                            (sender as CollectionView).IsEnabled = true;
                        }
                    }
                    else
                    {
                        var action = await DisplayActionSheet("操作选择", "取消", null, "删除", "查看", "相册");

                        // Cancel, and any other result, matches no case and does nothing.
                        switch (action)
                        {
                            case "查看":
                                await Navigation.PushAsync(new ImageViewer(album.Link));
                                break;

                            case "删除":
                                viewModel.RemovePhoto(album);
                                break;

                            case "相册":
                                await Navigation.PushAsync(new AlbumViewer(
                                 album.Link,
                                 viewModel.Albums.Where(a => a.Link != "/upload/images/addnew.png").Select(a => a.Link).ToList()));
                                break;
                        };
                    }
                }
                // The selection is cleared so that tapping the same item again raises
                // SelectionChanged once more.
                PhoPicker.SelectedItem = null;
            };
        }
    }
}
