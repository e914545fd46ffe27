/*
 * Shows a Xamarin.Forms page whose XAML bindings read from a CardViewModel built for the optional
 * id passed in.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.ViewModels;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BindingPage : ContentPage
    {
        public CardViewModel viewModel;

        public BindingPage(Guid? id)
        {
            InitializeComponent();
            viewModel = new CardViewModel(id);
            // Bindings declared in the XAML resolve against this view model once it becomes the
            // context.
            BindingContext = viewModel;
        }


    }
}
