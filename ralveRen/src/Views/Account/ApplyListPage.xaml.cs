/*
 * Xamarin.Forms page that creates its own view model, binds to it, and reloads the apply list off
 * the UI thread whenever it appears.
 */
using ralveRen.ViewModels;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplyListPage : ContentPage
    {
        public ApplyListViewModel viewModel;

        public ApplyListPage()
        {
            InitializeComponent();
            viewModel = new ApplyListViewModel();
            BindingContext = viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Queued to the thread pool so OnAppearing returns without waiting on the load; this
            // runs again on every appearance.
            ThreadPool.QueueUserWorkItem(o => viewModel.LoadApplyList());
        }
    }
}
