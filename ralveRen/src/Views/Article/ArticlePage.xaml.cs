/*
 * Shows an article: the constructor builds a view model from id and title, binds the page to it,
 * then adds one fixed-size image per album link to the XAML's flexLayout.
 */
using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Article
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticlePage : ContentPage
    {
        public ArticleViewModel viewModel;
        public ArticlePage(Guid id,string title)
        {
            InitializeComponent();
            viewModel = new ArticleViewModel(id,title);
            this.BindingContext = viewModel;
            // Albums are read once here, only when the layout is empty; this code adds no images
            // for albums added later.
            if (flexLayout.Children.Count == 0 && viewModel.Albums.Count > 0)
            {
                foreach (var item in viewModel.Albums)
                {
                    // new Uri throws on a link that isn't an absolute URI, failing page
                    // construction.
                    var image = new Image()
                    {
                        Source = ImageSource.FromUri(new Uri(item.Link)),
                        WidthRequest = 187,
                        HeightRequest = 120,
                        Margin = new Thickness(0, 0, 10, 0),
                    };
                    flexLayout.Children.Add(image);
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

    }
}
