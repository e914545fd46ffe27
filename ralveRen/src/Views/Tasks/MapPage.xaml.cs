using ralveRen.Models;
using ralveRen.ViewModels;
using Plugin.ExternalMaps;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.ExternalMaps.Abstractions;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapPage : ContentPage
    {
        public MapViewModel viewModel;
        /// <summary>
        /// Source and target are the route's start and destination addresses.
        /// </summary>
        public MapPage(Address source, Address target)
        {
            InitializeComponent();
            // Assigned before the XAML bindings (Title, Pins, Center, Polyline) can resolve, so
            // the map renders from this view model's data.
            BindingContext = viewModel = new MapViewModel(source, target);
        }
    }
}
