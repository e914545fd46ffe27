/*
 * Lets the user fill in a task through a FlowViewModel built from a category, which is also the
 * page's binding context. Tapping the thumbnail picks a small photo, posts it as multipart form
 * data to an upload endpoint, and on success stores the returned path in the task's Thumb and
 * shows that image. Picker and checkbox handlers copy or clear task fields, and Next runs the view
 * model's save command.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using ralveRen.ViewModels;
using Plugin.Media;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlowPage : ContentPage {
        /// <summary>
        /// Every handler writes to viewModel.Task, so this field must be set before any event
        /// fires.
        /// </summary>
        public FlowViewModel viewModel;

        public FlowPage(string category) {
            InitializeComponent();
            // One instance serves as both binding context and handler target, so edits made in
            // code and through bindings land on the same task.
            BindingContext = viewModel = new FlowViewModel(category);
        }

        async void Thumb_Tapped(object sender, System.EventArgs e) {
            await CrossMedia.Current.Initialize();
            var file = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions { PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small });
            
            // No file means nothing was picked, so nothing is uploaded.
            if (file == null) return;

            var stream = file.GetStream();
            if (stream != null) {
                using (var client = new HttpClient()) {
                    var buffer = new byte[1024];
                    var buffers = new MemoryStream();
                    
                    // Reads in 1024-byte chunks until Read returns 0, copying the whole photo into
                    // memory.
                    while (true) {
                        var read = stream.Read(buffer, 0, 1024);
                        if (read == 0) break;
                        
                        buffers.Write(buffer, 0, read);
                    }
                    // Rewinds the buffer so StreamContent sends it from the start rather than from
                    // the end.
                    buffers.Position = 0;

                    // The multipart boundary is the current tick count in hex.
                    using (var content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x"))) {
                        content.Add(new StreamContent(buffers), "file", "upload.jpg");
                        content.Add(new StringContent("tasks"), "control");
                        
                        using (var response = await client.PostAsync(Utility.ServerSetting.Address("https://tasks.example/api/FileUpload/UpFile"), content)) {
                            // A non-success response leaves the task and the image unchanged.
                            if (response.IsSuccessStatusCode) {
                                var thumb = await response.Content.ReadAsStringAsync();
                                viewModel.Task.Thumb = thumb.ToString();
                                
                                // The response body is used as a path appended to the host, with
                                // caching off so the image is loaded again.
                                Thumb.Source = new UriImageSource {
                                    CachingEnabled = false,
                                    Uri = new Uri("https://tasks.example" + thumb)
                                };
                            }
                        }
                    }
                }
            }
        }

        void Limit_SelectedIndexChanged(object sender, System.EventArgs e) {
            // SelectedItem that is missing or not a string sets Limit to null.
            var limit = Limit.SelectedItem as string;
            viewModel.Task.Limit = limit;
        }
        
        void Level_SelectedIndexChanged(object sender, System.EventArgs e) {
            var level = Level.SelectedItem as string;
            viewModel.Task.Level = level;
        }
        
        void Next_Clicked(object sender, System.EventArgs e) {
            viewModel.SaveCommand.Execute(null);
        }

        void BathChk_CheckedChanged(object sender, CheckedChangedEventArgs e) {
            // Only unchecking clears Batch and its text; checking leaves both as they are.
            if (!e.Value) {
                viewModel.Task.Batch = null;
                BthTxt.Text = null;
            }
        }
    }
}
