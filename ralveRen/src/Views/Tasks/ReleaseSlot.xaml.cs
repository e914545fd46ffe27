/*
 * Builds a task-release form for one category and keeps its state in a ReleaseViewModel, whose
 * Task and Albums both the handlers and the bindings use. Choosing the add tile in the photo grid
 * picks a gallery image, copies it into memory and posts it as multipart data to an album upload
 * endpoint keyed by the task id. The returned Album, with its link made absolute, goes into the
 * grid. Choosing any other tile opens an action sheet to view, delete or browse the photos.
 * Tapping the thumbnail uploads to a general file endpoint and stores the returned path on the
 * task, and the pickers and checkbox write their values straight onto the task.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.Http;
using System.Text.Json;
using ralveRen.Models;
using Plugin.Media;
using Plugin.Media.Abstractions;
using ralveRen.ViewModels;
using ralveRen.Views.Helper;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReleasePage : ContentPage
    {
        /// <summary>
        /// Created in the constructor and also set as BindingContext, so XAML bindings and these
        /// handlers read and change the same Task and Albums.
        /// </summary>
        public ReleaseViewModel viewModel;
        public ReleasePage(string category)
        {
            InitializeComponent();
          
            BindingContext = viewModel = new ReleaseViewModel(category);
            Photo.SelectionChanged += async (sender, e) =>
            {
                var group = e.CurrentSelection.FirstOrDefault();

                // Only Album items are handled, but the selection is still cleared at the end for
                // any item.
                if (group is Album task)
                {
                    // The tile whose Link is "addnew.png" acts as the add button, and an upload
                    // starts only while the grid holds fewer than 10 items, that tile included.
                    if (task.Link == "addnew.png" && viewModel.Albums.Count<10)
                    {
                        (sender as CollectionView).IsEnabled = false;
                        // The grid stays disabled from here until the pick is cancelled or the
                        // upload ends, so further taps cannot start a second upload.
                        await CrossMedia.Current.Initialize();

                        var file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                        {
                            PhotoSize = PhotoSize.Full,
                        });
                        // A cancelled pick returns null, so the grid is re-enabled and the
                        // selection cleared before leaving, because the finally block below is not
                        // reached from here.
                        if (file is null)
                        {
                            (sender as CollectionView).IsEnabled = true;
                            Photo.SelectedItem = null;
                            return;
                        }


                        try
                        {
                        Stream stream = file.GetStream();

                        if (stream != null)
                        {

                            using (HttpClient client = new HttpClient())
                            {
                                // Copies the picked image into a MemoryStream in 1024-byte chunks,
                                // and Read returning 0 marks the end of the source.
                                byte[] buffer = new byte[1024];
                                MemoryStream mSream = new MemoryStream();
                                while (true)
                                {
                                    int count = stream.Read(buffer, 0, 1024);

                                    if (count == 0)
                                    {
                                        break;
                                    }
                                    mSream.Write(buffer, 0, count);
                                }
                                // Rewinds to the start, since StreamContent sends from the current
                                // position, and after the copy that position is the end.
                                mSream.Position = 0;
                                // The multipart boundary takes the current tick count in hex, so
                                // each request gets its own boundary string.
                                using (MultipartFormDataContent content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x")))
                                {
                                    content.Add(new StreamContent(mSream), "file", "upload.jpg");
                                    content.Add(new StringContent("tasks"), "control");
                                    using (HttpResponseMessage response = await client.PostAsync(Utility.ServerSetting.Address("https://tasks.example/api/FileUpload/UpAlbum/" + viewModel.Task.Id), content))
                                    {
                                        if (response.IsSuccessStatusCode)
                                        {
                                            var responseString = await response.Content.ReadAsStringAsync();

                                           
                                            JsonSerializerOptions jsOptions = new JsonSerializerOptions
                                            {
                                                WriteIndented = true,
                                                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                                            };
                                            // The camel-case naming policy maps JSON keys such as
                                            // "link" onto the Album properties.
                                            Album album = JsonSerializer.Deserialize<Album>(responseString, jsOptions);

                                            // The server returns a relative link, and the base
                                            // address is prefixed so the image can be loaded.
                                            album.Link = "https://tasks.example" + album.Link;

                                            // With 8 or fewer items the album goes in just before
                                            // the last item, which keeps the last tile last: with
                                            // 5 items it lands at index 4 and the last tile moves
                                            // to 5. With 9 items the last tile at index 8 is
                                            // removed and the album is appended at index 8, so the
                                            // count stays at 9.
                                            if (viewModel.Albums.Count <= 8)
                                                viewModel.Albums.Insert(viewModel.Albums.Count-1, album);
                                            else
                                            {
                                                viewModel.Albums.RemoveAt(8);


                                                viewModel.Albums.Insert(viewModel.Albums.Count, album);
                                            }

                                        }
                                    }
                                }
                            }

                        }
                        }
                        catch (Exception)
                        {
                            // Any exception from reading, uploading or parsing ends up here, and
                            // the finally block still re-enables the grid.
                            await DisplayAlert("操作提示", "上传失败", "确定");
                        }
                        finally
                        {
                            (sender as CollectionView).IsEnabled = true;
                        }
                        
                    }
                    else
                    { string action = await DisplayActionSheet("操作选择", "取消", null, new string[] { "删除","查看","相册" });
                        // Choosing cancel, or dismissing the sheet, matches no case and does
                        // nothing.
                        switch (action)
                        {
                            case "查看":
                                {
                                    await Navigation.PushAsync(new ImageViewer(task.Link));
                                }
                                break;

                            case "删除":
                                {
                                    viewModel.RemovePhoto(task);
                                    
                                }
                                break;

                            case "相册":
                                {
                                    // Passes the chosen link and the links of every item except
                                    // the add tile, so the viewer browses only real photos.
                                    await Navigation.PushAsync(new AlbumViewer(task.Link, viewModel.Albums.Where(a => a.Link != "addnew.png").Select(a=>a.Link).ToList<string>()));
                                }
                                break;

                        }

                        
                    }
                }
                // Clearing the selection lets the same tile raise SelectionChanged again when it
                // is tapped next.
                Photo.SelectedItem = null;

            };
          

        }
        /// <summary>
        /// Copies the selected string, or null when nothing is selected, onto the task.
        /// </summary>
        void Limit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var text = Limit.SelectedItem as string;
            viewModel.Task.Limit = text;
           
        }

        /// <summary>
        /// Unchecking clears both the task's Batch and its text box, while checking changes
        /// nothing.
        /// </summary>
        void BathChk_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (!e.Value)
            {
                viewModel.Task.Batch = null;
                BthTxt.Text = null;
            }
        }

        /// <summary>
        /// Same as the Limit handler, but it writes the task's Level.
        /// </summary>
        void Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            var text = Level.SelectedItem as string;
            viewModel.Task.Level = text;

        }
        async void Thumb_Tapped(object sender, EventArgs e)
        {


            await CrossMedia.Current.Initialize();

            var file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
            {
                PhotoSize = PhotoSize.Full,
            });

            // If no photo is picked, the thumbnail and Task.Thumb stay unchanged.
            if (file is null)
            {
                return;
            }

            
                Stream stream = file.GetStream();

                if (stream != null)
                {

                    using (HttpClient client = new HttpClient())
                    {
                        byte[] buffer = new byte[1024];
                        MemoryStream mSream = new MemoryStream();
                        while (true)
                        {
                            int count = stream.Read(buffer, 0, 1024);

                            if (count == 0)
                            {
                                break;
                            }
                            mSream.Write(buffer, 0, count);
                        }
                        mSream.Position = 0;
                        using (MultipartFormDataContent content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x")))
                        {
                            content.Add(new StreamContent(mSream), "file", "upload.jpg");
                            content.Add(new StringContent("tasks"), "control");
                            // Unlike the album upload, this endpoint takes no task id, and the
                            // response body is used as a plain relative path, not as JSON.
                            using (HttpResponseMessage response = await client.PostAsync(Utility.ServerSetting.Address("https://tasks.example/api/FileUpload/UpFile"), content))
                            {
                                if (response.IsSuccessStatusCode)
                                {
                                    var responseString = await response.Content.ReadAsStringAsync();

                                    // The relative path is stored on the task, and only the image
                                    // source gets the base address in front.
                                    viewModel.Task.Thumb = responseString;

                                    // With caching turned off the new thumbnail is fetched from
                                    // the server rather than taken from the image cache.
                                    Thumb.Source = new UriImageSource()
                                    {
                                        Uri = new Uri("https://tasks.example" + responseString),
                                        CachingEnabled = false,
                                    };

                                }
                            }
                        }
                    }

                }
            
         
        }
    }

}
