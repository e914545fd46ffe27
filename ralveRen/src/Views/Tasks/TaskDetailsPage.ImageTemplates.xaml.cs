/*
 * Builds two image thumbnail templates, each a 105-by-105 grid holding one image cropped to fill
 * it; they differ only in how the bound Link becomes the image source.
 */
using ralveRen.Models;
using ralveRen.Services;
using ralveRen.ViewModels;
using Plugin.Media;
using RestSharp;
using System.Text.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    public partial class TaskDetailsPage : ContentPage
    {
        private static DataTemplate CreateServerImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid { WidthRequest = 105d, HeightRequest = 105d };
                var image = new Image { Aspect = Aspect.AspectFill };
                // Link is treated as a path on a fixed media host, so a Link of "/a.jpg" loads
                // that host followed by "/a.jpg".
                image.SetBinding(Image.SourceProperty, new Binding("Link", stringFormat: "https://media.example{0}"));
                grid.Children.Add(image);
                return grid;
            });
        }

        private static DataTemplate CreateLocalImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid { WidthRequest = 105d, HeightRequest = 105d };
                var image = new Image { Aspect = Aspect.AspectFill };
                // Link is bound unchanged, so it must already be a complete source by itself.
                image.SetBinding(Image.SourceProperty, new Binding("Link"));
                grid.Children.Add(image);
                return grid;
            });
        }
    }
}
