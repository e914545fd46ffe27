/*
 * Admin finance screen: it binds a new FinanceViewModel, and its two tap handlers push the refund
 * list or the withdrawal list page onto the navigation stack.
 */
using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinancePage : ContentPage
    {
        public FinanceViewModel viewModel;
        public FinancePage()
        {
            InitializeComponent();
            // The view model sits in both BindingContext and the public field, so code holding the
            // page reaches the same instance the XAML binds to.
            BindingContext = viewModel = new FinanceViewModel();
        }
    
        private void Refund_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new RefundsPage());
        }

        private void WithDraw_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new DrawListPage());
        }
    }
}
