/*
 * Shows the view model built from the given id and opens detail pages when list items are tapped.
 * The view model's message raises an alert and then returns from the page. Tapping a step or photo
 * pushes a step page or image viewer and then clears the selection so the same item can be tapped
 * again.
 */
using ralveRen.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Models;
using ralveRen.Views.Tasks;
using ralveRen.Views.Helper;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RefundPage : ContentPage
    {
        public RefundViewModel viewModel;
        public RefundPage(Guid tid)
        {
            InitializeComponent();

            // The same instance is both the binding source and a public field, so bindings and
            // outside callers share one state.
            BindingContext = viewModel = new RefundViewModel(tid);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribed while this page is shown and dropped when it disappears; the view model's "Navb"
            // message shows its text as a notice, then leaves this page.
            MessagingCenter.Subscribe<RefundViewModel, string>(this, "Navb", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");

                // Runs only after the alert is dismissed, because the alert is awaited first.
                await Navigation.PopAsync();
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<RefundViewModel, string>(this, "Navb");
        }

        void Steps_SelectionChanged(System.Object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            // Clearing the selection below raises this handler again with an empty selection, so
            // item is null and nothing is pushed.
            var item = e.CurrentSelection.FirstOrDefault() as Step;

            if (item != null)
            {
                Navigation.PushAsync(new SinglePage(item, true));
            }

            (Steps as CollectionView).SelectedItem = null;
        }

        void Photos_SelectionChanged(System.Object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            var cv = sender as CollectionView;

            // The cast gives null for anything that is not a Photo.
            var item = e.CurrentSelection.FirstOrDefault() as Photo;

            if (item != null)
            {
                Navigation.PushAsync(new ImageViewer(item.Link));
            }

            (cv as CollectionView).SelectedItem = null;
        }
    }
}
