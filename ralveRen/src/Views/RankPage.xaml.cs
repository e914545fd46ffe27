using System.Linq;
using System.Threading;
using ralveRen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RankPage : ContentPage
    {
        public RankViewModel viewModel;
        public RankPage()
        {
            InitializeComponent();

            // The same instance serves as the page's binding source and as the public viewModel
            // field, so refreshes made through the field reach the bound controls.
            BindingContext = viewModel = new RankViewModel();

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                // Filtering and finance loading are queued as separate thread-pool items, so they
                // may run in parallel and finish in either order.
                ThreadPool.QueueUserWorkItem((o)=> {
                    viewModel.FilterData(viewModel.Argument);

                });
                ThreadPool.QueueUserWorkItem((o) => {
                    viewModel.LoadFinance();

                });
            }
            else
            {
                // Without a stored "userId" key, only Finance is replaced with a new FinanceData,
                // and no background loading is queued.
                viewModel.Finance = new FinanceData();
            }

        }
        private void ArgList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The result is null when nothing is selected or the item is not a string, and then
            // filtering is skipped.
            var item = e.CurrentSelection.FirstOrDefault() as string;
            if (item != null)
                viewModel.FilterData(item);
        }
    }
}
