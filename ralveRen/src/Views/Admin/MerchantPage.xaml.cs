/*
 * Shows a filterable task list whose view model is created from the status passed in. Each time
 * the page appears and a stored "userId" exists, tasks are reloaded on a thread-pool thread.
 * Choosing a status filters the list, and choosing a task opens one of two pages, after which the
 * selection is cleared.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MerchantPage : ContentPage
    {
        public MerchantViewModel viewModel;

        public MerchantPage(string status)
        {
            InitializeComponent();

            // One view model instance serves both the XAML bindings and the event handlers below.
            BindingContext = viewModel = new MerchantViewModel(status);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                // Loading runs off the UI thread, and it runs again on every return to this page.
                ThreadPool.QueueUserWorkItem(o =>
                {
                    viewModel.LoadTasks();
                });
            }
        }

        private void Status_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var fitem = e.CurrentSelection.FirstOrDefault() as string;
            if (fitem != null)
            {
                viewModel.FilterDataFunc(fitem);
            }
        }

        private void TaskCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var fitem = e.CurrentSelection.FirstOrDefault() as SuperTask;
            if (fitem != null)
            {
                // A task with this exact status gets the audit page, which receives the whole
                // task; any other task opens details by its Id only.
                if(fitem.Status== "待审核")
                {
                    Navigation.PushAsync(new TaskAuditPage(fitem));

                }
                else
                    Navigation.PushAsync(new Tasks.TaskDetailsPage(fitem.Id));
            }

            // Clearing the selection lets the same task be chosen again. It also raises
            // SelectionChanged with an empty selection, which the null check skips.
            TaskCtl.SelectedItem = null;
        }
    }
}
