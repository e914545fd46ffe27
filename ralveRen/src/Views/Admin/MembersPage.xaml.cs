/*
 * Shows members from a view model that is both the binding context and the target of the search,
 * reset and selection handlers; selecting a member pushes its detail page.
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
    public partial class MembersPage : ContentPage
    {
        public MembersViewModel viewModel;
        public MembersPage()
        {
            InitializeComponent();

            // Kept in the field so handlers call it without casting BindingContext.
            BindingContext = viewModel = new MembersViewModel();
        }

        void OnSearchBarButtonPressed(object sender, EventArgs e)
        {
            SearchBar s = (SearchBar)sender;
            // The bar's current text may be empty.
            viewModel.FilterDataFunc(s.Text);
        }

        void UsrCtl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Get selected item
            var user = e.CurrentSelection.FirstOrDefault() as User;
            if (user != null)
            {
                Navigation.PushAsync(new MemberPage(user.Id));
            }
            // Clearing lets the same member be reselected; it re-fires this handler with no
            // selection, which the null check skips.
            UsrCtl.SelectedItem = null;
        }

        void All_Clicked(object sender, EventArgs e)
        {
            viewModel.LoadMembers();
        }

        void Audit_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new RealListPage());
        }
    }
}
