/*
 * Admin page listing refund tasks; each time it appears it reloads them through its view model,
 * and selecting one opens that task's refund page.
 */
using ralveRen.ViewModels;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RefundsPage : ContentPage
    {
        public RefundsViewModel viewModel;

        public RefundsPage()
        {
            InitializeComponent();

            BindingContext = viewModel = new RefundsViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The load runs on a thread-pool thread, so appearing does not wait for it to finish.
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                viewModel.LoadRefundTasks();
            });
        }

        private void TaskCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var view = sender as CollectionView;
            var task = e.CurrentSelection.FirstOrDefault() as Models.SuperTask;
            if (task != null)
            {
                Navigation.PushAsync(new RefundPage(task.Id));
            }

            // Clearing the selection lets the same task be picked again; the empty
            // SelectionChanged that follows is skipped by the null check.
            view.SelectedItem = null;
        }
    }
}
