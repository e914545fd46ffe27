/*
 * Builds the item template for the users list: each item is shown as a vertical stack with an
 * icon, whose source is formed from the item's Icon value, above a centred caption bound to Label.
 */
using ralveRen.Models;
using ralveRen.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views
{
    public partial class UsersPage : ContentPage
    {
        private static DataTemplate CreateIconItemTemplate()
        {
            // The factory runs once per displayed item, so each item gets its own controls bound
            // to that item.
            return new DataTemplate(() =>
            {
                var icon = new Image
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 52
                };
                // The format inserts Icon into the fixed address, so an Icon of "/a.png" gives
                // that host followed by /a.png.
                icon.SetBinding(Image.SourceProperty, new Binding("Icon", stringFormat: "https://media.example{0}"));

                var label = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 13
                };
                label.SetBinding(Label.TextProperty, "Label");
                // Unlike a fixed colour, the label picks up later changes to the PrimaryColor
                // resource.
                label.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");

                return new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(10),
                    Children = { icon, label }
                };
            });
        }
    }
}
