/*
 * Shows balance details: the page binds to a BalanceDetailViewModel kept in a public field and
 * reloads its data on a thread-pool thread each time the page appears.
 */
using System.Threading;
using Xamarin.Forms;
using ralveRen.Helpers;
using ralveRen.ViewModels;
using ralveRen.Models;

namespace ralveRen.Views
{
    public partial class BalanceDetailPage : ContentPage
    {
        public BalanceDetailViewModel viewModel;
        
        public BalanceDetailPage()
        {
            InitializeComponent();
            this.viewModel = new BalanceDetailViewModel();
            BindingContext = this.viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ThreadPool.QueueUserWorkItem((o) => viewModel.LoadBalanceDetail());
        }
    }
}
