/*
 * Shows asset details bound to a MyAssetsDetailViewModel and reloads them on a thread-pool thread
 * each time the page appears, so the UI thread is not blocked.
 */
using System.Threading;
using Xamarin.Forms;
using ralveRen.Helpers;
using ralveRen.ViewModels;

namespace ralveRen.Views
{
    public partial class MyAssetsDetailPage : ContentPage
    {
        public MyAssetsDetailViewModel viewModel;
        
        public MyAssetsDetailPage()
        {
            InitializeComponent();
            viewModel = new MyAssetsDetailViewModel();
            BindingContext = viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ThreadPool.QueueUserWorkItem(o => viewModel.LoadAssetsDetail());
        }
    }
}
