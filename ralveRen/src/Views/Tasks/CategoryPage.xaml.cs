/*
 * Shows categories from a new CategoryViewModel and, when one is picked, pushes a page chosen by
 * its Remark, passing the category's Text.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using System.Linq;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoryPage : ContentPage
    {
        public CategoryViewModel viewModel;

        public CategoryPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new CategoryViewModel();
        }


        private void Menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty selection gives null here, so no page is pushed.
            if (e.CurrentSelection.FirstOrDefault() is Category cate)
            {

                switch (cate.Remark)
                {
                    case "Loc":
                        Navigation.PushAsync(new RunerPage(cate.Text));
                        break;
                    case "Nor":
                        Navigation.PushAsync(new ReleasePage(cate.Text));
                        break;
                    case "Ste":
                        Navigation.PushAsync(new FlowPage(cate.Text));
                        break;
                    // Any other Remark opens the same page as "Nor".
                    default:
                        Navigation.PushAsync(new ReleasePage(cate.Text));
                        break;
                }
            }

            // Clearing the selection lets the same category be picked again and open its page a
            // second time.
            Menu.SelectedItem = null;
        }
    }
}
