/*
 * Shows one member's details bound to a MemberViewModel built from the given user id. Taps open
 * the stored image paths in an ImageViewer or dial the member's mobile, and an "Ad" message from
 * the view model shows an alert, then closes the page.
 */
using System;

using Xamarin.Essentials;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ralveRen.ViewModels;
using ralveRen.Views.Admin;
using ralveRen.Views.Helper;

namespace ralveRen.Views.Admin
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MemberPage : ContentPage
	{
		public MemberViewModel viewModel;

		public MemberPage(Guid userId)
		{
			InitializeComponent();
			BindingContext = viewModel = new MemberViewModel(userId);

			// Passing viewModel as the source means only messages from this page's own view model
			// trigger the alert and pop.
			MessagingCenter.Subscribe<MemberViewModel, string>(this, "Ad", async (sender, arg) => {
				await DisplayAlert("操作提示", arg, "确定");
				await Navigation.PopAsync();
			}, viewModel);
		}

		private void IcFront_Tapped(object sender, EventArgs e)
		{
			// A null or empty value makes the tap do nothing.
			if (!string.IsNullOrEmpty(viewModel.User.IcFront))
			{
				Navigation.PushAsync(
					new ImageViewer(viewModel.User.IcFront)
				);
			}
		}

		private void Call_Tapped(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(viewModel.User.Mobile))
			{
				PhoneDialer.Open(viewModel.User.Mobile);
			}
		}

		private void IcBack_Tapped(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(viewModel.User.IcBack))
			{
				Navigation.PushAsync(
					new ImageViewer(viewModel.User.IcBack)
				);
			}
		}
	}
}
