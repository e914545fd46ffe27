/*
 * Builds a data template that shows each item's linked image in a fixed 105-by-105 cell, cropped
 * to fill it.
 */
using System.Text.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Models;
using ralveRen.Services;

namespace ralveRen.Views.Tasks
{
    public partial class SchedulePage : ContentPage
    {
        private static DataTemplate CreateLinkImageTemplate()
        {
            // Each instantiation of the template gets its own grid and image.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    WidthRequest = 105,
                    HeightRequest = 105
                };
                var image = new Image
                {
                    Aspect = Aspect.AspectFill
                };
                // The item's Link is appended to a fixed base address, so Link supplies only the
                // path part of the URL.
                image.SetBinding(Image.SourceProperty, new Binding("Link", stringFormat: "https://media.example{0}"));
                grid.Children.Add(image);
                return grid;
            });
        }
    }
}
