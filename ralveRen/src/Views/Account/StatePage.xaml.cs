/*
 * Shows a verification status page: the constructor makes its own StateViewModel as binding
 * context, picks an icon and description from its Status string, and wires the edit button to push
 * Validate; another handler returns to the navigation root.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatePage : ContentPage
    {
        public StateViewModel viewModel;
        public StatePage()
        {
            InitializeComponent();

            viewModel = new StateViewModel();
            BindingContext = viewModel;

            // Status is read only once, here; a value matching none of the four labels leaves the
            // icon and text as XAML set them, and later Status changes don't update them.
            switch (viewModel.Status)
            {
                case "已实名":
                    IconImage.Source = ImageSource.FromFile("sucstate.png");
                    Describe.Text = "认证已通过。";
                    break;
                case "待审核":
                    IconImage.Source = ImageSource.FromFile("waiting.png");
                    Describe.Text = "资料审核中...";
                    break;
                case "未通过":
                    IconImage.Source = ImageSource.FromFile("refuse.png");
                    Describe.Text = "审核未通过。";
                    break;
                case "未实名":
                    IconImage.Source = ImageSource.FromFile("unreg.png");
                    Describe.Text = "待提交信息。";
                    break;

            }

            // Each tap pushes a new Validate page onto the stack.
            Edit.Clicked += async (sender, e) => await Navigation.PushAsync(new Validate());
        }
        private void Button_Clicked(object sender, EventArgs e)
        {
            // The returned task isn't awaited, so the handler returns before navigation completes.
            this.Navigation.PopToRootAsync();
        }
    }
}
