/*
 * Shows a SuperTask for auditing. The constructor binds a TaskAuditViewModel and listens for its
 * "Ad" message, which shows the message text and then pops this page. Picking a step or photo
 * pushes a detail page, and each handler clears the selection so the same item can be picked
 * again.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.ViewModels.Tasks;
using ralveRen.Views.Helper;
using ralveRen.Views.Tasks;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskAuditPage : ContentPage
    {
        public TaskAuditViewModel viewModel;
        public TaskAuditPage(SuperTask superTask)
        {
            InitializeComponent();
            // One statement sets both, so the view model that filters the subscription below is
            // the same one the XAML bindings use.
            BindingContext = viewModel = new TaskAuditViewModel(superTask);
            // On an "Ad" message from this page's view model, show the result and go back. The
            // source filter accepts only this page's own view model as sender.
            MessagingCenter.Subscribe<TaskAuditViewModel, string>(this, "Ad", async (sender, arg) =>
            {
                await DisplayAlert("操作提示", arg, "确定");
                await Navigation.PopAsync();//返回上一个页面
            }, viewModel);
        }
        //当查看step时被选中了
        private void Steps_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var step = e.CurrentSelection.FirstOrDefault() as Step;
            if (step != null)
            {
                Navigation.PushAsync(new SinglePage(step,true));
            }
            // Clearing the selection raises SelectionChanged again with an empty selection, and
            // the null check above makes that second call do nothing.
            Steps.SelectedItem = null;
        }

        //当查看图片时
        private void Photos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var collection = sender as CollectionView;
            var pho = e.CurrentSelection.FirstOrDefault() as Photo;
            if (pho != null)
            {
                Navigation.PushAsync(new ImageViewer(pho.Link));
            }
            collection.SelectedItem = null;
        }
    }
}
