/*
 * Lists schedules for the status passed in, through a view model that is also the binding context.
 * Appearing reloads schedules on a pool thread, picking a status filters them, and picking a
 * schedule opens its page.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskListPage : ContentPage
    {
        public TaskListViewModel viewModel;

        public TaskListPage(string status)
        {
            InitializeComponent();

            BindingContext = viewModel = new TaskListViewModel(status);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Loading is skipped when no userId property is stored, so the list keeps what it
            // already holds.
            if(Application.Current.Properties.ContainsKey("userId"))
                ThreadPool.QueueUserWorkItem(o => {
                    viewModel.LoadSchedules();
                });
        }

        private void Status_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string strStatus = e.CurrentSelection.FirstOrDefault() as string;

            if (strStatus != null)
            {
                viewModel.FilterDataFunc(strStatus);
            }
        }

        private void SchduelCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = e.CurrentSelection.FirstOrDefault() as Schedule;

            if (item != null)
            {
                Navigation.PushAsync(new SchedulePage(item.TaskId));
            }

            // Clearing the selection lets the same schedule be picked again; the null selection
            // this raises passes through the handler without navigating.
            SchduelCtl.SelectedItem = null;
        }
    }
}
