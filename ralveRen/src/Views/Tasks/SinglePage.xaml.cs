/*
 * Shows one step's photos in a collection view and handles taps on them. The constructor builds a
 * SingleViewModel from the step and the visal flag, binds the page to it, and attaches one
 * SelectionChanged handler that does all the work. Tapping the add-new placeholder picks a device
 * photo, uploads it as multipart form data, and adds the returned link to viewModel.Albums.
 * Tapping any other photo opens an action sheet when visal is true, and otherwise goes straight to
 * an image viewer.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Helper;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SinglePage : ContentPage
    {
        /// <summary>
        /// The same instance is set as BindingContext in the constructor, so bindings and this code
        /// share one Albums list.
        /// </summary>
        public SingleViewModel viewModel;
        public SinglePage(Step step, bool visal)
        {
            InitializeComponent();
            BindingContext = viewModel = new SingleViewModel(step, visal);
            PhoPicker.SelectionChanged += async (sender, e) =>
            {
                var t = e.CurrentSelection.FirstOrDefault();
                if (t is Photo album)
                {
                    // The placeholder is recognised only by its link, and uploads run only while
                    // Albums holds at most three items, placeholder included.
                    if (album.Link == "/upload/images/addnew.png" && viewModel.Albums.Count <= 3)
                    {
                        (sender as CollectionView).IsEnabled = false;
                        await CrossMedia.Current.Initialize();
                        var re = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions() { PhotoSize = PhotoSize.Medium });
                        // A null result means the picker was cancelled, so nothing is uploaded and
                        // the selection is cleared here before returning.
                        if (re == null)
                        {
                            (sender as CollectionView).IsEnabled = true;
                            PhoPicker.SelectedItem = null;
                            return;
                        }
                        try
                        {
                        var st = re.GetStream();
                        if (st != null)
                        {
                            using (HttpClient client = new HttpClient())
                            {
                                // Copies the picker stream into memory in 1024-byte chunks,
                                // stopping when Read returns 0.
                                var buffer = new byte[1024];
                                var writer = new MemoryStream();
                                while (true)
                                {
                                    var x = st.Read(buffer, 0, 1024);
                                    if (x == 0) break;
                                    writer.Write(buffer, 0, x);
                                }
                                // Rewinds the buffer so StreamContent sends the photo from its
                                // start rather than an empty body.
                                writer.Position = 0;
                                // The boundary carries the current tick count in hex, so it
                                // differs between uploads; the form holds the image as "file"
                                // named upload.jpg plus a "control" field set to "steps".
                                using (MultipartFormDataContent content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x"))
                                {
                                    { new StreamContent(writer), "file", "upload.jpg" },
                                    {new StringContent("steps"),"control" }
                                })
                                {
                                    using (var response = await client.PostAsync(Utility.ServerSetting.Address("https://files.example/api/FileUpload/UpFile"), content))
                                    {
                                        // A non-success status adds no photo and shows no alert.
                                        if (response.IsSuccessStatusCode)
                                        {
                                            // The whole response body is used as the new photo's
                                            // link.
                                            var res = await response.Content.ReadAsStringAsync();
                                            // Code takes the count before the photo is added, e.g.
                                            // 2 when Albums holds two items.
                                            var pho = new Photo()
                                            {
                                                Id = Guid.NewGuid(),
                                                Code = viewModel.Albums.Count,
                                                HostId = viewModel.Step.Id,
                                                Link = res
                                            };
                                            // Below three items the photo is inserted one place
                                            // before the end of Step.Albums; with exactly three,
                                            // index 2 is dropped and the new photo appended, so
                                            // the count stays 3.
                                            if (viewModel.Albums.Count < 3)
                                                viewModel.Albums.Insert(viewModel.Step.Albums.Count - 1, pho);
                                            else
                                            {
                                                viewModel.Albums.RemoveAt(2);
                                                viewModel.Albums.Add(pho);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        }
                        catch (Exception)
                        {
                            // Any exception while reading or uploading shows a failure alert; the
                            // finally block still re-enables the view.
                            await DisplayAlert("操作提示", "上传失败", "确定");
                        }
                        finally
                        {
                            (sender as CollectionView).IsEnabled = true;
                        }
                    }
                    else if (visal)
                    {
                        // Choosing cancel returns text that matches no case below, so nothing
                        // happens.
                        var s = await DisplayActionSheet("操作选择", "取消", null, "删除", "查看", "相册");
                        switch (s)
                        {
                            case "查看":
                                {
                                    await this.Navigation.PushAsync(new ImageViewer(album.Link));
                                    break;
                                }
                            case "删除":
                                {
                                    viewModel.RemovePhoto(album);
                                    break;
                                }
                            case "相册":
                                {
                                    // Passes the tapped link plus every album link except the
                                    // placeholder.
                                    await this.Navigation.PushAsync(new AlbumViewer(album.Link, viewModel.Albums.Where(a => a.Link != "/upload/images/addnew.png").Select(a => a.Link).ToList()));
                                    break;
                                }
                        }
                    }
                    else
                    {
                        await this.Navigation.PushAsync(new ImageViewer(album.Link));
                    }
                }
                // Clearing the selection lets the same item raise SelectionChanged on its next
                // tap.
                PhoPicker.SelectedItem = null;
            };
        }
    }
}
