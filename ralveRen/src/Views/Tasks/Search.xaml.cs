/*
 * Code-behind for a page that builds its view model from a collection of Poi items and a region,
 * then reruns a place search whenever the search bar text changes.
 */
using System;
using System.Collections.ObjectModel;
using ralveRen.Utility;
using ralveRen.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Search : ContentPage {
        public SearchViewModel viewModel;
        public Search(ObservableCollection<Poi> pois, string region) {
            InitializeComponent();
            // One view model instance is both the XAML binding source and the field the handler
            // below uses.
            BindingContext = viewModel = new SearchViewModel(pois, region);
            // Fires on every text change, including clearing the bar, and passes the new text to
            // the view model.
            SearchBar.TextChanged += async (sender, e) => {
                await viewModel.PlaceSearchAsync(e.NewTextValue);
            };
        }
    }
}
