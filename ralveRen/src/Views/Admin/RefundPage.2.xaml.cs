/*
 * Shows a refund view model's message in an alert, then leaves the page.
 */
using System;
using ralveRen.Models;
using ralveRen.Models.BaseModel;
using ralveRen.ViewModels;
using Plugin.ExternalMaps;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RefundPage : ContentPage
    {
        private async void OnRefundMessage(RefundViewModel sender, string arg)
        {
            await DisplayAlert("操作提示", arg, "确定");

            // Awaiting the alert first keeps the page on screen until the user taps the button.
            await Navigation.PopAsync();
        }
    }
}
