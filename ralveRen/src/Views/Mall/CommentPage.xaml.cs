/*
 * Shows the comment page for the item whose id is passed in, and binds a new view model only when
 * the application properties hold a "userId" entry.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommentPage : ContentPage
    {
        public CommentViewModels viewModel;
        public CommentPage(Guid id)
        {
            InitializeComponent();
            // Without that entry, viewModel stays null and the page gets no binding context.
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                viewModel = new CommentViewModels();
                viewModel.Comment.HostId = id;
                BindingContext = viewModel;
            }
        }
    }
}
