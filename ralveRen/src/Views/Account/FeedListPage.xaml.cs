/*
 * Builds the XAML-compiled page and binds it to a newly created feed list view model.
 */
using ralveRen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedListPage : ContentPage
    {
        public FeedListViewModel viewModel;
        public FeedListPage()
        {
            InitializeComponent();
            // The public field and BindingContext share one instance.
            BindingContext = viewModel = new FeedListViewModel();
        }
    }
}
