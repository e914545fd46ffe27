/*
 * Loads the page's XAML layout, then creates a fresh RecordsViewModel and sets it as the page's
 * binding source.
 */
using ralveRen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Records : ContentPage
    {
        public RecordsViewModel viewModel;

        public Records()
        {
            InitializeComponent();

            viewModel = new RecordsViewModel();
            // The view model is assigned after InitializeComponent, so the XAML bindings resolve
            // against it at that point.
            BindingContext = viewModel;
        }
    }
}
