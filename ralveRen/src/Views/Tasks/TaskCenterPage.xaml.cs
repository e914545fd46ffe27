/*
 * Shows tasks for a status, reloading them in the background each time the page appears if a user
 * id is stored, filtering them by a chosen status and opening a details page when a task is
 * tapped.
 */
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;
using ralveRen.ViewModels.Tasks;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskCenterPage : ContentPage
    {
        public TaskCenterViewModel viewModel;

        public TaskCenterPage(string status)
        {
            InitializeComponent();

            // The same view model is both the field and the binding context, so work done through
            // the field reaches the bound controls.
            BindingContext = viewModel = new TaskCenterViewModel(status);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                // Loading runs on a pool thread, so OnAppearing returns without waiting for it.
                ThreadPool.QueueUserWorkItem(o =>
                {
                    viewModel.LoadTasks();

                });
            }
        }

        private void Status_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.FirstOrDefault() is string status)
            {
                viewModel.FilterDataFunc(status);
            }
        }

        private void TaskCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.FirstOrDefault() is Models.SuperTask task)
            {
                Navigation.PushAsync(new TaskDetailsPage(task.Id));
            }
            // Clearing the selection lets the same task be tapped again; the SelectionChanged this
            // raises has an empty selection, so the type check skips navigation.
            TaskCtl.SelectedItem = null;
        }
    }
}
