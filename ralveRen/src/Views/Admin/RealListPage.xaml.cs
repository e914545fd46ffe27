/*
 * Lists users for an admin to filter by status and open. Members load in the background each time
 * the page appears, a status pick refilters the list, and tapping a user opens that user's
 * MemberPage.
 */
using ralveRen.Models;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ralveRen.ViewModels;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RealListPage : ContentPage
    {
        public RealListViewModel viewModel;

        public RealListPage()
        {
            InitializeComponent();
            // One view-model instance serves as both the binding context and the handlers' target,
            // so filtering and loading act on the list shown.
            BindingContext = viewModel = new RealListViewModel("待审核");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Loading runs on a thread-pool thread, so it doesn't block appearing, and it reruns
            // on every return to the page.
            System.Threading.ThreadPool.QueueUserWorkItem(o => viewModel.LoadMembers());
        }

        private void Status_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An emptied selection yields null, which fails the string test and is ignored.
            if (e.CurrentSelection.FirstOrDefault() is string item)
            {
                viewModel.FilterDataFunc(item);
            }
        }

        private void UserCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.FirstOrDefault() is User item)
            {
                Navigation.PushAsync(new MemberPage(item.Id));
            }
            // Clearing lets the same user be tapped again; the resulting empty-selection event
            // fails the User test and does nothing.
            UserCtl.SelectedItem = null;
        }
    }
}
