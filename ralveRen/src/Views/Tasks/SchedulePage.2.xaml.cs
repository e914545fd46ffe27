/*
 * Reacts to outcomes raised by a ScheduleViewModel by showing an alert and then navigating, and
 * binds named XAML elements to fields. Each handler receives the sending view model and a message
 * string. Most handlers show that message, wait for the user to dismiss it, then pop this page,
 * push a TaskListPage built from a status string, or push the login page. The give-up handlers
 * instead ask for confirmation. __InitComponentRuntime has to run before any named control field
 * is used.
 */
namespace ralveRen.Views.Tasks {
	
	
	public partial class SchedulePage : global::Xamarin.Forms.ContentPage {

		/// <summary>
		/// Awaiting the alert first holds back the pop until the user closes it, so the message is
		/// seen before the page leaves the stack.
		/// </summary>
		private async void OnScheduleSucceeded(global::ralveRen.ViewModels.ScheduleViewModel sender, string arg) {
			await DisplayAlert ("操作提示", arg, "确定");
			await Navigation.PopAsync();
		}

		private async void OnScheduleAccepted(global::ralveRen.ViewModels.ScheduleViewModel sender, string arg) {
			await DisplayAlert ("操作提示", arg, "确定");
			// Pushes rather than pops, so this page stays beneath the task list on the navigation
			// stack.
			await Navigation.PushAsync(new TaskListPage("待提交"));
		}

		private async void OnLoginRequired(global::ralveRen.ViewModels.ScheduleViewModel sender, string arg) {
			await DisplayAlert ("操作提示", arg, "确定");
			await Navigation.PushAsync(new Account.Login());
		}

		private async void OnGiveUpConfirm(global::ralveRen.ViewModels.ScheduleViewModel sender, string args) {
			// With both accept and cancel buttons, DisplayAlert returns true only when the accept
			// button is tapped, so choosing the other button leaves the schedule untouched.
			var result = await DisplayAlert ("操作提示","您确定要放弃该任务吗？","确认放弃","坚持完成");
			if (result) {
				viewModel.GiveUpSchedule();
			}
		}

		/// <summary>
		/// Behaves the same as OnScheduleSucceeded.
		/// </summary>
		private async void OnActionSucceeded(global::ralveRen.ViewModels.ScheduleViewModel sender, string arg) {
			await DisplayAlert ("操作提示", arg, "确定");
			await Navigation.PopAsync();
		}

		private async void OnActionAccepted(global::ralveRen.ViewModels.ScheduleViewModel sender, string arg) {
			await DisplayAlert ("操作提示", arg, "确定");
			await Navigation.PushAsync(new TaskListPage("待提交"));
		}

		private async void OnSessionExpired(global::ralveRen.ViewModels.ScheduleViewModel sender, string arg) {
			await DisplayAlert ("操作提示", arg, "确定");
			await Navigation.PushAsync(new Account.Login());
		}

		private async void OnGiveUpRequested(global::ralveRen.ViewModels.ScheduleViewModel sender, string args) {
			var result = await DisplayAlert ("操作提示","您确定要放弃该任务吗？","确认放弃","坚持完成");
			if (result) {
				viewModel.GiveUpSchedule();
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void __InitComponentRuntime() {
			// Loading the XAML must come before the lookups below, because FindByName can only
			// match x:Name values once the element tree exists.
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(SchedulePage));
			GiveUp = this.FindByName<global::Xamarin.Forms.ToolbarItem>("GiveUp");
			Apply = this.FindByName<global::Xamarin.Forms.ToolbarItem>("Apply");
			Thumb = this.FindByName<global::Xamarin.Forms.Image>("Thumb");
			Caption = this.FindByName<global::Xamarin.Forms.Entry>("Caption");
			Price = this.FindByName<global::Xamarin.Forms.Label>("Price");
			Limit = this.FindByName<global::Xamarin.Forms.Picker>("Limit");
			EndDatePicker = this.FindByName<global::Xamarin.Forms.DatePicker>("EndDatePicker");
			Level = this.FindByName<global::Xamarin.Forms.Picker>("Level");
			Describe = this.FindByName<global::Xamarin.Forms.Editor>("Describe");
			Special = this.FindByName<global::Xamarin.Forms.Entry>("Special");
			Steps = this.FindByName<global::Xamarin.Forms.CollectionView>("Steps");
			Photo = this.FindByName<global::Xamarin.Forms.CollectionView>("Photo");
			Map = this.FindByName<global::Xamarin.Forms.Button>("Map");
			Take = this.FindByName<global::Xamarin.Forms.Button>("Take");
			Submit = this.FindByName<global::Xamarin.Forms.Button>("Submit");
		}
	}
}
