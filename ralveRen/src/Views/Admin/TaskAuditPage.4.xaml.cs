/*
 * Builds the admin task-audit page and gives its image list a template that shows each item's Link
 * as a square image loaded from a fixed web host.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Models;
using ralveRen.Views;
using ralveRen.Core;
using System.IO;
using RestSharp;

namespace ralveRen.Views.Admin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class TaskAuditPage : ContentPage
    {
        public TaskAuditPage()
        {
            // Must run before the template is set, because it creates ImageList from the XAML.
            InitializeComponent();
            ImageList.ItemTemplate = new DataTemplate(() =>
            {
                var grid = new Grid()
                {
                    WidthRequest = 105,
                    HeightRequest = 105,
                };
                Image image = new Image()
                {
                    Aspect = Aspect.AspectFill,
                };
                // StringFormat puts Link after the host, so a Link of /a.png loads the host
                // address followed by /a.png.
                image.SetBinding(Image.SourceProperty, new Binding
                {
                    Path = "Link",
                    StringFormat = "https://app.example{0}"
                });
                grid.Children.Add(image);

                return grid;
            });

        }
    }
}
