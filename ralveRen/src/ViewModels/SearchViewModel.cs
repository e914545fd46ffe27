/*
 * Backs a place-search page. It starts from a supplied list of points of interest and replaces it
 * with text-search results for the keyword within Region. The chosen Poi goes back through
 * MessagingCenter before the page closes.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ralveRen.Utility;

namespace ralveRen.ViewModels
{
    public class SearchViewModel : BaseViewModel
    {
        public string Region { get; set; }

        public ObservableCollection<Poi> InitPois { get; set; }
        public ObservableCollection<Poi> pois;
        public ObservableCollection<Poi> Pois
        {
            get => pois;
            set
            {
                SetProperty(ref pois, value);
            }
        }

        public Poi selectPoi;
        public Poi SelectPoi
        {
            get => selectPoi;
            set
            {
                SetProperty(ref selectPoi, value);
            }
        }
        public string keyword;
        public string Keyword
        {
            get => keyword;
            set { SetProperty(ref keyword, value); }
        }

        /// <summary>
        /// A new Command is built on each get; it sends the current SelectPoi under "LOC" and then
        /// pops the page.
        /// </summary>
        public ICommand PoiSelectCommand
        {
            get
            {
                return new Command(async () =>
                {
                    MessagingCenter.Send(this,"LOC", SelectPoi);
                    await Application.Current.MainPage.Navigation.PopAsync();
                });
            }
        }

        public ICommand SearchCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await PlaceSearchAsync(Keyword);
                });
            }
        }

        public SearchViewModel(ObservableCollection<Poi> _pois,string region)
        {
            Title = "地点搜索";

            Region = region;

            // InitPois and Pois start as the same collection, so clearing the keyword brings back
            // exactly the list passed in.
            InitPois = _pois;
            Pois = _pois;
        }

        public async Task PlaceSearchAsync(string query)
        {
            // A null or empty query skips the network search; any other text, even whitespace,
            // goes to SearchPoi.TextSearchAsync with Region.
            if (string.IsNullOrEmpty(query))
                Pois = InitPois;
            else
                Pois = await SearchPoi.TextSearchAsync(query,Region);
            
        }

    }
}
