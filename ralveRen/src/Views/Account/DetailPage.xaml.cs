/*
 * Builds the page's compiled XAML layout and binds it to a new DetailViewModel created for each
 * page instance.
 */
using ralveRen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailPage : ContentPage
    {
        public DetailViewModel viewModel;
        public DetailPage()
        {
            InitializeComponent();
            viewModel = new DetailViewModel();
            // XAML bindings resolve against this view model and refresh once the context is
            // assigned.
            this.BindingContext = viewModel;
        }
    }
}
