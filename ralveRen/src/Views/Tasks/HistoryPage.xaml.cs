/*
 * Shows a history list bound to a HistoryViewModel; tapping a task opens its SchedulePage by Id,
 * then clears the selection so the same task can be tapped again.
 */
using ralveRen.ViewModels;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : ContentPage
    {
        public HistoryViewModel viewModel;

        public HistoryPage()
        {
            InitializeComponent();

            BindingContext = viewModel = new HistoryViewModel();
        }

        private void TaskList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = e.CurrentSelection.FirstOrDefault() as Models.SuperTask;
            if (item != null)
            {
                Navigation.PushAsync(new SchedulePage(item.Id));
            }

            // Clearing the selection raises SelectionChanged again with an empty selection, which
            // the null check above skips.
            TaskList.SelectedItem = null;
        }
    }
}
