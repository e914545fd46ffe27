/*
 * Shows one image and lets the user save it to the photo library or open it in the system browser.
 * Its link is made absolute the same way as on the album page. Saving downloads the bytes from the
 * address given by Utility.ServerSetting.Address. It names the file from the time, a random number
 * and the link's extension, and passes it to the IPhotoLibrary service from DependencyService.
 * Alerts report the result.
 */
using System;
using System.IO;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Services;

namespace ralveRen.Views.Helper
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageViewer : ContentPage
    {
        public string Link { get; set; }

        public ImageViewer(string link)
        {
            InitializeComponent();
            Link = link.IndexOf("https") >= 0 ? link : "https://app.example" + link;
            // The binding context is the link string itself, so the page's bindings read it
            // directly.
            this.BindingContext = Link;
        }

        //关闭图片浏览
        private void Image_Tapped(object sender, EventArgs e)
        {
            //从导航堆栈中弹出当前页面
            Navigation.PopAsync();
        }

        //保存图片到相册
        private async void DownLoad_Clicked(object sender, EventArgs e)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                // The download uses the address mapped from Link, while the file extension below
                // is taken from Link itself.
                using (Stream imageStream = await httpClient.GetStreamAsync(Utility.ServerSetting.Address(Link)))
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        // The whole image is buffered in memory because the photo library call
                        // takes a byte array.
                        await imageStream.CopyToAsync(memStream);
                        memStream.Seek(0, SeekOrigin.Begin);
                        memStream.Position = 0;
                        var random = new Random();
                        // The extension is taken from the path part of the link, so
                        // "/img/a.png" gives ".png"; a path with no extension gives an empty one.
                        var endFlag = Path.GetExtension(new Uri(Link).AbsolutePath);
                        // Month to second plus a number from 0 to 98, so 15 March 14:25:30 with 7
                        // and ".png" gives "03151425307.png".
                        var name = DateTime.Now.ToString("MMddHHmmss") + random.Next(99).ToString() + endFlag;
                        var pic = memStream.ToArray();
                        var isSave = await DependencyService.Get<IPhotoLibrary>().SavePhotoAsync(pic, "ralveRen", name);

                        //保存图片
                        if (isSave == true)
                        {
                            await DisplayAlert("操作提示", "图片已保存！", "确定");
                        }
                        else
                        {
                            await DisplayAlert("操作提示", "图片失败！", "确定");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Network errors, a Link that Uri cannot parse, and save failures all end here.
                await DisplayAlert("操作提示", "异常信息为：" + ex.Message, "确定");
            }
        }
        //打开本地浏览器
        private async void Brower_Clicked(object sender, EventArgs e)
        {
            //打开手机浏览器
            try
            {
                await Browser.OpenAsync(Link, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {
                // A browser failure is not shown as an alert; only subscribers to "Hi" with an
                // object sender receive it.
                MessagingCenter.Send<object, string>(new object(), "Hi", "打开手机浏览器失败,消息：" + ex.Message);
            }
        }
    }
}
