/*
 * Admin page that binds to a CredentialsViewModel built from the given id and forwards UI events
 * to it. The status picker filters the data, tapping an album photo opens an AlbumViewer, and
 * swipe actions call ExecuteThrough or ExecuteRefuse on a schedule before reloading the schedules.
 */
using ralveRen.Models;
using ralveRen.Utility;
using ralveRen.ViewModels;
using ralveRen.Views.Helper;
using System;
using System.Linq;
using Xamarin.Forms;

namespace ralveRen.Views.Admin
{
    public partial class CredentialsPage : ContentPage
    {
        public CredentialsViewModel viewModel;
        public CredentialsPage( Guid id)
        {
            InitializeComponent();
            // One instance serves both the bindings and the handlers below.
            BindingContext = viewModel = new CredentialsViewModel(id);
            
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
        private void Status_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var _status = e.CurrentSelection.FirstOrDefault() as string;
            // The selection is null when it is cleared or is not a string, and then no filter
            // runs.
            if (_status != null)
            {
                this.viewModel.FilterDataFunc(_status);
            }
        }
        private void SchduelCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        
        }
        private void Photo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is CollectionView collection)
            {
                // Each photo list is bound to its own schedule row.
                var schduel = collection.BindingContext as ScheduleData;
                var photo = e.CurrentSelection.FirstOrDefault() as Album;
                if (photo != null)
                {
                    // The viewer gets the tapped link plus every album link of that schedule.
                    Navigation.PushAsync(new AlbumViewer(photo.Link, schduel.Albums.Select(a=>a.Link).ToList()));
                }
                // Clearing the selection lets the same photo be tapped again. The SelectionChanged
                // event this raises has no photo, so nothing is opened.
                collection.SelectedItem = null;
            }
        }

        private void OnThroughInvoked(object sender, EventArgs e)
        {
            var item = (sender as SwipeItem).BindingContext as ScheduleData;
            this.viewModel.ExecuteThrough(item.Schedule.Id);
            // Reloading makes the list show the changed schedule.
            this.viewModel.LoadScheduls();
        }
        private void OnRefuzeInvoked(object sender, EventArgs e)
        {
            var item = (sender as SwipeItem).BindingContext as ScheduleData;
            this.viewModel.ExecuteRefuse(item.Schedule.Id);
            this.viewModel.LoadScheduls();
        }
    }
}
