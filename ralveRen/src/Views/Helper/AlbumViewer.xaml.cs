/*
 * Shows an album of images in a swipeable view bound to an AlbumsViewModel, after prefixing
 * relative links with the app's https host. Scrolling keeps the view model's one-based index, the
 * swiper's current item and the page title in step, and tapping an item pops the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;

namespace ralveRen.Views.Helper
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlbumViewer : ContentPage
    {
        public AlbumsViewModel viewModel;

        public AlbumViewer(string link, List<string> album)
        {
            InitializeComponent();
            //领取任务的内容附件
            string content =link.IndexOf("https") >= 0 ? link : "https://app.example" + link;
            // This rewrites the caller's list in place, and any entry already containing "https"
            // is left as it is.
            for (int i = 0; i < album.Count(); i++)
            {
                album[i] = album[i].IndexOf("https") >= 0 ? album[i] : "https://app.example" + album[i];
            }
            viewModel = new AlbumsViewModel(content, album);
            this.BindingContext = viewModel;
        }

        //关闭图片浏览
        private void SwipItem_Tapped(object sender, EventArgs e)
        {
            //从导航堆栈中弹出当前页面
            Navigation.PopAsync();
        }
        private void Swiper_Scrolled(object sender, ItemsViewScrolledEventArgs e)
        {
            // Index is one-based, so a centre item of 0 gives Index 1 and, for 5 images, a title
            // of "1/5".
            viewModel.Index = e.CenterItemIndex + 1;
            Swiper.CurrentItem = viewModel.Album[viewModel.Index - 1];
            Title = viewModel.index + "/" + viewModel.Album.Count();
        }
    }
}
