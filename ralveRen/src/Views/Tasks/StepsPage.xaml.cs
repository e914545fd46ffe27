/*
 * Lets the user manage a step's photo strip, where picking an item either uploads a new photo or
 * acts on an existing one. Picking the placeholder item whose link is the add-new image, while the
 * album has fewer than ten items, does the following: it takes a photo from the device, posts it
 * as multipart form data and inserts the returned link as a new Photo in viewModel.Albums. Picking
 * any other photo opens an action sheet that deletes it through the view model or opens a
 * single-image or album viewer.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using Plugin.Media;
using System;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StepsPage : ContentPage
    {
        public StepsViewModel viewModel;

        /// <summary>
        /// Sequence number given to each uploaded Photo. It starts at 1 and rises by one after each
        /// successful upload, so deleting a photo does not free its number.
        /// </summary>
        public int Code;

        public StepsPage(bool visual)
        {
            Code = 1;

            InitializeComponent();
            // The same view model instance backs both the bindings and the handler below, which
            // reads Albums and Current from it.
            BindingContext = viewModel = new StepsViewModel(visual);

            PhoPicker.SelectionChanged += async (sender, e) =>
            {
                var photo = e.CurrentSelection.FirstOrDefault();
                if (photo is Photo album)
                {
                    // Only the add-new placeholder starts an upload. The picker is disabled while
                    // picking and uploading so further taps cannot start a second upload.
                    if (album.Link == "/upload/images/addnew.png" && viewModel.Albums.Count < 10)
                    {
                        (sender as CollectionView).IsEnabled = false;
                        await CrossMedia.Current.Initialize();
                        var mediaFile = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions { PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium });

                        // A null result means the pick was cancelled, so the picker is re-enabled
                        // and cleared without uploading.
                        if (mediaFile == null)
                        {
                            (sender as CollectionView).IsEnabled = true;
                            PhoPicker.SelectedItem = null;
                            return;
                        }

                        try
                        {
                        var stream = mediaFile.GetStream();

                        if (stream != null)
                        {
                            using (var client = new HttpClient())
                            {

                                // The picked stream is copied into memory in 1024-byte chunks
                                // until Read returns 0.
                                var buffer = new byte[1024];
                                var ms = new System.IO.MemoryStream();
                                while (true)
                                {
                                    var l = stream.Read(buffer, 0, 1024);

                                    if (l == 0) break;

                                    ms.Write(buffer, 0, l);
                                }
                                // Rewinding makes StreamContent send from the first byte rather
                                // than from the end position left by the copy loop.
                                ms.Position = 0;

                                // The boundary differs per request because it is built from the
                                // current tick count in hex.
                                using (var content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x")))
                                {

                                    content.Add(new StreamContent(ms), "file", $"upload.jpg");
                                    content.Add(new StringContent("steps"), "control");

                                    using (var resp = await client.PostAsync(Utility.ServerSetting.Address("https://tasks.example/api/FileUpload/UpFile"), content))
                                    {
                                        // A non-success status adds nothing and shows no alert;
                                        // only thrown exceptions reach the catch block.
                                        if (resp.IsSuccessStatusCode)
                                        {
                                            var image = await resp.Content.ReadAsStringAsync();
                                            var photo0 = new Photo
                                            {
                                                Id = Guid.NewGuid(),
                                                Code = Code,
                                                HostId = viewModel.Current.Id,
                                                Link = image
                                            };
                                            Code++;
                                            // Inserting at Count - 1 puts the photo just ahead of
                                            // the last item; for example, with 5 items it lands at
                                            // index 4. With 9 items, the item at index 8 is
                                            // removed and the photo is appended, which still
                                            // leaves 9.
                                            if (viewModel.Albums.Count <= 8)
                                            {
                                                viewModel.Albums.Insert(viewModel.Albums.Count - 1, photo0);
                                            }
                                            else
                                            {
                                                viewModel.Albums.RemoveAt(8);
                                                viewModel.Albums.Insert(viewModel.Albums.Count, photo0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        }
                        catch (Exception)
                        {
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

                        switch (action)
                        {
                            case "查看":
                                await Navigation.PushAsync(new Helper.ImageViewer(album.Link));
                                break;
                            case "删除":
                                viewModel.RemovePhoto(album);
                                break;
                            case "相册":
                                // The album viewer receives the tapped link plus every link in
                                // Albums except the placeholder's.
                                await Navigation.PushAsync(new Helper.AlbumViewer(album.Link, viewModel.Albums.Where(a => a.Link != "/upload/images/addnew.png").Select(a => a.Link).ToList()));
                                break;
                        }
                    }
                }

                // Clearing the selection lets the same item be picked again and raise
                // SelectionChanged.
                PhoPicker.SelectedItem = null;
            };
        }
    }
}
