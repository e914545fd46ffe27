/*
 * Binds an AuditArbiteViewModel built from the given id, then waits for its "Ad" message to show
 * the text in an alert and close the page.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using System;
using System.Timers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuditArbitePage : ContentPage
    {
        public AuditArbiteViewModel viewModel;
        public AuditArbitePage(Guid id)
        {
            InitializeComponent();
            BindingContext = viewModel = new AuditArbiteViewModel(id);
            // The final viewModel argument filters senders, so messages from other view model
            // instances are ignored.
            MessagingCenter.Subscribe<AuditArbiteViewModel, string>(this, "Ad", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PopAsync();
            }, viewModel);
        }
    }
}
