/*
 * Builds a data template whose rows are labels that show each bound item itself, with style and
 * text colour taken from app resources.
 */
using ralveRen.Models;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;
using ralveRen.Utility;

namespace ralveRen.Views.Orders
{
    public partial class OrderList : ContentPage
    {
        private DataTemplate CreateItemTemplate()
        {
            // The factory runs for each realized row, so every row gets its own Label.
            return new DataTemplate(() =>
            {
                Label label = new Label();
                label.SetDynamicResource(VisualElement.StyleProperty, "CommonState");
                label.Padding = new Thickness(12d, 10d);
                // The "." path binds to the item itself, so the label shows the item's string
                // form.
                label.SetBinding(Label.TextProperty, ".");
                label.HeightRequest = 22d;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
                return label;
            });
        }
    }
}
