/*
 * Binds the admin orders page to a new AdminOrdersViewModel and reloads orders on a thread-pool
 * thread each time the page appears, keeping the UI thread free.
 */
using Xamarin.Forms;
using ralveRen.Helpers;
using ralveRen.ViewModels;
using System.Threading;

namespace ralveRen.Views.Admin
{
    public partial class AdminOrdersViewPage : ContentPage
    {
        public AdminOrdersViewPage()
        {
            InitializeComponent();
            BindingContext = new AdminOrdersViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ThreadPool.QueueUserWorkItem(o => ((AdminOrdersViewModel)BindingContext).LoadOrdersView());
        }
    }
}
