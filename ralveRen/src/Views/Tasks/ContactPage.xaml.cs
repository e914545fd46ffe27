/*
 * Shows a XAML page bound to a contact view model built from the given type string.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using ralveRen.ViewModels;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactPage : ContentPage
    {
        public ContactViewModel viewModel;

        public ContactPage(string type)
        {
            InitializeComponent();
            // The viewModel field and the page's bindings share one instance.
            BindingContext = viewModel = new ContactViewModel(type);
        }
    }
}
