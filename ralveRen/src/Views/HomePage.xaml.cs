/*
 * Code-behind for the home page: it creates a HomeViewModel as the binding context and starts two
 * repeating timers that auto-scroll the advert carousel every 4 seconds and the notice carousel
 * every 5 seconds. Tasks reload on a thread-pool thread each time the page appears. Taps on menu
 * or task items navigate, then the selection is cleared.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using ralveRen.Controls;
using ralveRen.Handlers;
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        public HomeViewModel viewModel;
        public int Aindex { get; set; }
        public int Nindex { get; set; }

        public HomePage()
        {


            InitializeComponent();
            Aindex = 0;
            Nindex = 0;

            BindingContext = viewModel = new HomeViewModel();

            // Both callbacks always return true, so each timer keeps repeating.
            Device.StartTimer(TimeSpan.FromSeconds(4), ChangeItemFuc);
            
            Device.StartTimer(TimeSpan.FromSeconds(5), ChangeNItemFuc);

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // LoadTasks runs off the UI thread, so OnAppearing returns without waiting for it.
            ThreadPool.QueueUserWorkItem((o) => { viewModel.LoadTasks(); });
        }


        /// <summary>
        /// Advances cyclically; with 3 adverts the index goes 0, 1, 2, 0, and with zero or one
        /// advert nothing scrolls.
        /// </summary>
        bool ChangeItemFuc()
        {
            if (viewModel.Adverts.Count>1)
            {
                Aindex += 1;
                if (Aindex >= viewModel.Adverts.Count)
                {
                    Aindex = 0;
                }
                Swiper.ScrollTo(Aindex, position: ScrollToPosition.Center, animate: true);
            }
            return true;
        }

        bool ChangeNItemFuc()
        {
            if (viewModel.Notices.Count>1)
            {
                Nindex += 1;
                if (Nindex >= viewModel.Notices.Count)
                {
                    Nindex = 0;
                }
                hSwiper.ScrollTo(Nindex, position: ScrollToPosition.Center, animate: true);
            }
            return true;
        }
        void Chat_Clicked(object sender, EventArgs e)
        {
           
        }

        void Menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var grid = e.CurrentSelection.FirstOrDefault() as Models.Menu;
            if(grid!=null && !string.IsNullOrEmpty(grid.Href))
            {
                Shell.Current.GoToAsync(grid.Href);
            }
            // Clearing lets the same item be tapped again; the SelectionChanged this raises has an
            // empty selection, which the null check ignores.
            Menu.SelectedItem = null;
        }

        void TaskList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var grid = e.CurrentSelection.FirstOrDefault() as Models.SuperTask;
            if (grid != null)
            {
                // The schedule page receives only the selected task's Id.
                Navigation.PushAsync(new SchedulePage(grid.Id));
            }
            TaskList.SelectedItem = null;
        }
    }
}
