/*
 * Builds, in code rather than XAML, the view for one product comment: a grid whose avatar, user
 * name, text and post time are bound by property name to whatever object becomes its binding
 * context. Each call to LoadDataTemplate creates new controls, so no view is shared between items.
 * Colors come from dynamic resources, so they follow later changes to the resource dictionary.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using RestSharp;
using ralveRen.Models;
using ralveRen.Utility;
using ralveRen.Services;

namespace ralveRen.Views.Mall
{
    public partial class ProductDetail : ContentPage
    {
        private sealed class CommentItemTemplate
        {
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    Padding = new Thickness(0, 10)
                };
                grid.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
                // Row 0 is fixed at 48 to match the 48x48 avatar frame, row 1 sizes itself to the
                // comment text, and row 2 holds the timestamp at 28.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(28) });
                // Column 0 is 48 wide for the avatar; column 1 takes the remaining width for the
                // user name.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(48) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                var avatar = new Image
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Aspect = Aspect.AspectFill
                };
                // The format prepends a fixed host to AvatarUrl, so AvatarUrl is expected to be a
                // path: "/a.png" becomes the host followed by "/a.png".
                avatar.SetBinding(Image.SourceProperty, new Binding("AvatarUrl", stringFormat: "https://app.example{0}"));

                // A CornerRadius of 24 is half the 48 size, giving the frame a round outline.
                var avatarFrame = new Frame
                {
                    Padding = new Thickness(0),
                    WidthRequest = 48,
                    HeightRequest = 48,
                    HasShadow = false,
                    CornerRadius = 24,
                    Content = avatar
                };
                // No row or column is set, so the frame sits at row 0, column 0.
                grid.Children.Add(avatarFrame);

                var userNameLabel = new Label
                {
                    Margin = new Thickness(20, 0, 0, 0),
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 15
                };
                Grid.SetColumn(userNameLabel, 1);
                userNameLabel.SetBinding(Label.TextProperty, new Binding("UserName"));
                userNameLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
                grid.Children.Add(userNameLabel);

                var contentLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                };
                Grid.SetRow(contentLabel, 1);
                // Spanning both columns lets the text run under the avatar across the full width.
                Grid.SetColumnSpan(contentLabel, 2);
                contentLabel.SetBinding(Label.TextProperty, new Binding("Content"));
                contentLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
                grid.Children.Add(contentLabel);

                var postTimeLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.End,
                    FontSize = 11,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(postTimeLabel, 2);
                Grid.SetColumnSpan(postTimeLabel, 2);
                // If PostTime is a DateTime, "{0:F}" shows it with the current culture's full date
                // and long time pattern.
                postTimeLabel.SetBinding(Label.TextProperty, new Binding("PostTime", stringFormat: "{0:F}"));
                postTimeLabel.SetDynamicResource(Label.TextColorProperty, "SecondaryColor");
                grid.Children.Add(postTimeLabel);

                return grid;
            }
        }
    }
}
