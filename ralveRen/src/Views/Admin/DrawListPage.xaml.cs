/*
 * Lists draw requests for an admin: each time the page appears, DrawListViewModel reloads them off
 * the UI thread, and tapping an ApplyFor item opens ApplyAuditPage for its Id.
 */
using System.Linq;
using System.Threading;
using ralveRen.ViewModels;
using ralveRen.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DrawListPage : ContentPage
    {
        public DrawListViewModel viewModel;

        public DrawListPage()
        {
            InitializeComponent();
            viewModel = new DrawListViewModel();
            BindingContext = viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ThreadPool.QueueUserWorkItem((o) => viewModel.LoadDrawList());
        }

        private void DrawCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If the selection is empty or holds another type, the cast gives null and no page is
            // pushed.
            var oa = e.CurrentSelection.FirstOrDefault() as ApplyFor;
            if (oa != null)
            {
                Navigation.PushAsync(new ApplyAuditPage(oa.Id));
            }
            // Clearing the selection lets the same item be tapped again; the resulting
            // empty-selection event passes the null check.
            DrawCtl.SelectedItem = null;
        }
    }
}
