/*
 * Code-behind for an admin page that binds to a new ArbitrateViewModel, forwards a picked status
 * string to the view model's filter, and pushes an audit page for a picked schedule's complaint Id
 * or an image viewer for a tapped album image.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;
using ralveRen.Models;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArbitratePage : ContentPage
    {

        public ArbitrateViewModel viewModel;
        public ArbitratePage()
        {
            InitializeComponent();
            // The same instance is kept in the field so status handlers reach the bound view
            // model.
            BindingContext = viewModel = new ArbitrateViewModel();
        }

        /// <summary>
        /// Selection is cleared afterwards so reselecting the same item fires again.
        /// </summary>
        private void CmpCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.FirstOrDefault() is ScheduleData item )
            {
                this.Navigation.PushAsync(new AuditArbitePage(item.Schedule.Complaint.Id));
            }
            (TaskCtl as CollectionView).SelectedItem = null;
        }

        private void Status_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.FirstOrDefault() is string item)
            {
                viewModel.FilterDataFunc(item);
            }
        }

        private void Img_Tapped(object sender, EventArgs e)
        {
            Album item = (sender as Image).BindingContext as Album;
            // Images without a link open nothing.
            if (!string.IsNullOrEmpty(item.Link))
            {
                this.Navigation.PushAsync(new Helper.ImageViewer(item.Link));
            }
        }
    }
}
