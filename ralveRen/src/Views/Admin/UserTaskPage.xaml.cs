/*
 * Lists a user's tasks through a view model built from the status string given to the constructor.
 * Choosing a status filters the view model's data, and choosing a schedule opens its task's page.
 */
using System.Linq;
using ralveRen.ViewModels;
using ralveRen.Views.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserTaskPage : ContentPage {

        public UserTaskViewModel viewModel;

        public UserTaskPage(string status) {
            InitializeComponent();
            BindingContext = viewModel = new UserTaskViewModel(status);
        }

        private void Status_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The cast yields null when nothing is selected or the item is not a string, so the
            // filter runs only for a real status.
            var selectedItem = e.CurrentSelection.FirstOrDefault() as string;
            if (selectedItem != null)
            {
                viewModel.FilterDataFunc(selectedItem);
            }
        }

        private void SchduelCtl_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            var selectedItem = e.CurrentSelection.FirstOrDefault() as ralveRen.Models.Schedule;
            if (selectedItem != null) Navigation.PushAsync(new SchedulePage(selectedItem.TaskId));
            // Clearing the selection lets the same schedule be opened again. It fires this handler
            // with an empty selection, which the null check above ignores.
            SchduelCtl.SelectedItem = null;
        }
    }
}
