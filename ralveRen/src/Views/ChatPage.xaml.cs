/*
 * Shows a chat with one recipient: the constructor builds a ChatViewModel from the recipient id
 * and name and binds it to the page, and the view model is closed once the page loses its parent.
 * Picking a photo uploads it as multipart form data, then sends the server's reply text as a
 * message while the view model's action is "Media". Tapping a message frame opens its content in
 * an ImageViewer.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Helper;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.IO;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatPage : ContentPage
    {
        public ChatViewModel viewModel;
        public ChatPage(Guid sendto,string name)
        {
            InitializeComponent();
            // The view model is created before it becomes the BindingContext, so bindings resolve
            // against it from the start.
            viewModel = new ChatViewModel(sendto,name);
            BindingContext = viewModel;
            
        }
        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Taken off its navigation stack, the chat is left; a picture opened on top keeps it.
            if (Parent == null)
                viewModel.Close();
        }

        private async void ImgBtn_Tapped(object sender, EventArgs e)
        {
            // The media plugin is initialized before each pick.
            await CrossMedia.Current.Initialize();
            MediaFile mediaFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions { 
                PhotoSize=PhotoSize.Small
            });
            // A null file means nothing was picked, so no upload happens.
            if (mediaFile == null) return;
            var imageStream = mediaFile.GetStream();
            if (imageStream != null)
            {
                using (var client = new HttpClient())
                {
                    // The photo is copied into memory in 1024-byte chunks; a 2500-byte file reads
                    // 1024, 1024 and 452 bytes, then 0 ends the loop.
                    byte[] buffer = new byte[1024];
                    MemoryStream memoryStream = new MemoryStream();
                    while (true)
                    {
                        var read = imageStream.Read(buffer, 0, 1024);
                        if (read == 0)
                        {
                            break;
                        }
                        memoryStream.Write(buffer, 0, read);
                    }
                    // Rewinding is needed, or StreamContent would start at the end and upload
                    // nothing.
                    memoryStream.Position = 0;
                    // The multipart boundary is made unique from the current tick count in hex.
                    using (var content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString("x")))
                    {

                        //设置上传服务器参数
                        content.Add(new StreamContent(memoryStream), "file", "upload.jpg");
                        content.Add(new StringContent("users"), "control");
                        //定义请求路径
                        using (var message =
                           await client.PostAsync(Utility.ServerSetting.Address("https://chat-app.example/api/FileUpload/UpFile"), content))
                        {
                            // Failed responses are ignored, so no message is sent.
                            if (message.IsSuccessStatusCode)
                            {
                                var input = await message.Content.ReadAsStringAsync();//input为返回值
                                viewModel.MessageText = input.ToString();
                                // The action stays "Media" only for this send and then goes back
                                // to "Chat" for later messages.
                                viewModel.ActiomString = "Media";
                                viewModel.SendMessageAsync(viewModel.MessageText);  
                                viewModel.ActiomString = "Chat";
                            }
                        }
                    }
                }
            }
        }
        private void Preview_Tapped(object sender, EventArgs e)
        {
            // The frame's BindingContext is the tapped Message, whose Content is handed to the
            // viewer.
            var frame = sender as Frame;
            ralveRen.Models.Message message =  frame.BindingContext as ralveRen.Models.Message;
             Navigation.PushAsync(new ImageViewer(message.Content));
        }
    }
}
