/*
 * Shows one task's schedule by binding a ScheduleViewModel built either from the routed "id" query
 * value or from a Guid passed to the constructor. The page listens for the view model's "Re",
 * "Nav" and "Login" messages, each of which shows the sent text in an alert and then pops the page
 * or opens the pending task list or the login page. A "Drop" message asks for confirmation before
 * giving up the task. Each time the page appears, the task status is reloaded off the UI thread,
 * and the tap and selection handlers open image viewers, step details, the provider page or the
 * pickup/recipient map.
 */
using ralveRen.ViewModels;
using ralveRen.Views.Account;
using ralveRen.Views.Helper;
using Plugin.ExternalMaps;
using System;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [QueryProperty(nameof(TaskId), "id")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SchedulePage : ContentPage
    {
        /// <summary>
        /// Filled from the "id" query parameter, which Shell sets after the parameterless
        /// constructor has run, so the view model is built here with the routed id.
        /// </summary>
        public string TaskId { set { BindingContext = viewModel = new ScheduleViewModel(Guid.Parse(value)); } }

        public ScheduleViewModel viewModel;

        public SchedulePage()
        {
            InitializeComponent();

            // With no source argument these handlers accept messages from any ScheduleViewModel,
            // and viewModel stays null here until Shell sets TaskId.
            MessagingCenter.Subscribe<ScheduleViewModel, string>(this, "Re", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PopAsync();
            });

            MessagingCenter.Subscribe<ScheduleViewModel, string>(this, "Nav", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PushAsync(new TaskListPage("待提交"));
            });

            MessagingCenter.Subscribe<ScheduleViewModel, string>(this, "Login", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PushAsync(new Views.Account.Login());
            });

            MessagingCenter.Subscribe<ScheduleViewModel, string>(this, "Drop", async (sender, args) =>
            {
                var result = await DisplayAlert("操作提示", "您确定要放弃该任务吗？", "确认放弃", "坚持完成");
                if (result)
                {
                    // Reached only when the first (accept) button is chosen, because DisplayAlert
                    // returns true for accept and false for cancel.
                    viewModel.GiveUpSchedule();
                }
            });
        }

        public SchedulePage(Guid id)
        {
            InitializeComponent();
            BindingContext = viewModel = new ScheduleViewModel(id);

            // Passing viewModel as the source limits each handler to messages sent by this page's
            // own view model.
            MessagingCenter.Subscribe<ScheduleViewModel, string>(this, "Re", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PopAsync();

            }, viewModel);

            MessagingCenter.Subscribe<ScheduleViewModel, string>(this, "Nav", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PushAsync(new TaskListPage("待提交"));
            }, viewModel);

            MessagingCenter.Subscribe<ScheduleViewModel, string>(this, "Login", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PushAsync(new Views.Account.Login());
            }, viewModel);

            MessagingCenter.Subscribe<ScheduleViewModel, string>(this, "Drop", async (sender, args) =>
            {
                var result = await DisplayAlert("操作提示", "您确定要放弃该任务吗？", "确认放弃", "坚持完成");
                if (result)
                {
                    viewModel.GiveUpSchedule();
                }
            }, viewModel);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // InitStatus runs on a thread-pool thread so the page is shown without waiting;
            // viewModel and its Task must already be set, either by this constructor or by TaskId.
            ThreadPool.QueueUserWorkItem(o =>
            {
                viewModel.InitStatus(viewModel.Task.Id);
            });
        }

        void Thumb_Tapped(object sender, EventArgs e)
        {
            // A null or empty thumbnail has nothing to show, so no viewer is pushed.
            if (!string.IsNullOrEmpty(viewModel.Task.Thumb))
            {
                Navigation.PushAsync(new ImageViewer(viewModel.Task.Thumb));
            }
        }

        void Photos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var view = sender as CollectionView;
            var item = e.CurrentSelection.FirstOrDefault() as Models.Photo;
            if (item != null)
            {
                Navigation.PushAsync(new ImageViewer(item.Link));
            }
            // Clearing the selection lets the same photo be tapped again; it raises
            // SelectionChanged once more with an empty selection, where item is null and nothing
            // is pushed.
            view.SelectedItem = null;
        }

        void Steps_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = e.CurrentSelection.FirstOrDefault() as Models.Step;
            if (item != null)
            {
                Navigation.PushAsync(new SinglePage(item, false));
            }
            // Same reset as for photos, so a step can be reopened and the re-raised event is a
            // no-op.
            Steps.SelectedItem = null;
        }

        void Submit_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ProviderPage(viewModel.Task.Id));
        }

        void Map_Clicked(object sender, EventArgs e)
        {
            // The map receives both the pickup and the recipient party of the task.
            Navigation.PushAsync(new MapPage(viewModel.Task.Pickuper, viewModel.Task.Recipienter));
        }

        async void Photo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = e.CurrentSelection.FirstOrDefault() as Models.Album;
            if (item != null)
            {
                await Navigation.PushAsync(new ImageViewer(item.Link));
            }
            // Resetting after the awaited push reopens the album item for the next tap.
            Photo.SelectedItem = null;
        }
    }
}
