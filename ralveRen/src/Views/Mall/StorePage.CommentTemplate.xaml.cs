/*
 * Builds the template for store comment items: each instantiation creates a fresh grid whose image
 * and labels bind by property name to the item's binding context. The grid has a 48-unit row for
 * the avatar and name, an auto-height row for the comment text and a 28-unit row for the post
 * time.
 */
using ralveRen.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
  public partial class StorePage : ContentPage
  {
    private static DataTemplate CreateCommentItemTemplate()
    {
      return new DataTemplate(() =>
      {
        var grid = new Grid
        {
          Padding = new Thickness(0, 10)
        };
        // A dynamic resource makes the colour follow later changes to the named resource entry
        // instead of fixing it when the view is created.
        grid.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
        grid.RowDefinitions.Add(new RowDefinition { Height = 48 });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = 28 });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 48 });
        grid.ColumnDefinitions.Add(new ColumnDefinition());

        var avatar = new Image
        {
          HorizontalOptions = LayoutOptions.Center,
          Aspect = Aspect.AspectFill
        };
        // The format string appends the bound AvatarUrl to a fixed host prefix.
        avatar.SetBinding(Image.SourceProperty, new Binding("AvatarUrl", stringFormat: "https://images.example{0}"));

        var avatarFrame = new Frame
        {
          WidthRequest = 48,
          HeightRequest = 48,
          CornerRadius = 24,
          HasShadow = false,
          Content = avatar
        };
        grid.Children.Add(avatarFrame);

        var userNameLabel = new Label
        {
          VerticalTextAlignment = TextAlignment.Center,
          FontAttributes = FontAttributes.Bold,
          FontSize = 15
        };
        // The row stays at its default of 0, which puts the name beside the avatar.
        Grid.SetColumn(userNameLabel, 1);
        userNameLabel.SetBinding(Label.TextProperty, new Binding("UserName"));
        userNameLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
        grid.Children.Add(userNameLabel);

        var contentLabel = new Label
        {
          FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
        };
        Grid.SetRow(contentLabel, 1);
        // Spanning both columns lets the text start under the avatar instead of being indented by
        // 48 units.
        Grid.SetColumnSpan(contentLabel, 2);
        contentLabel.SetBinding(Label.TextProperty, new Binding("Content"));
        contentLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
        grid.Children.Add(contentLabel);

        var postTimeLabel = new Label
        {
          HorizontalTextAlignment = TextAlignment.End,
          VerticalTextAlignment = TextAlignment.Center,
          FontSize = 11
        };
        Grid.SetRow(postTimeLabel, 2);
        Grid.SetColumnSpan(postTimeLabel, 2);
        // The F specifier renders the current culture's full date and time pattern.
        postTimeLabel.SetBinding(Label.TextProperty, new Binding("PostTime", stringFormat: "{0:F}"));
        postTimeLabel.SetDynamicResource(Label.TextColorProperty, "SecondaryColor");
        grid.Children.Add(postTimeLabel);

        return grid;
      });
    }
  }
}
