/*
 * Builds in code the view for one schedule entry: a grid holding a round numbered badge, a name, a
 * description and a three-column photo grid, each bound to properties of the item's binding
 * context. The photo grid gets its own nested template. That template is handed the enclosing
 * objects and the page, so each photo cell can reach them.
 */
using System;
using System.Linq;
using System.Text.Json;
using ralveRen.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    public partial class SchedulePage : ContentPage
    {
        private sealed partial class ScheduleItemTemplate
        {
            /// <summary>
            /// Each call creates a new, separate grid. `root` is read here to hook up the selection
            /// handler, so it must be assigned before this runs.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Rows are a 26-high header, a star-sized description and a 105-high photo strip.
                // Columns are a 26-wide badge column and the remaining width.
                var grid = new Grid { Padding = new Thickness(15, 10) };
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26) });
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(105) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(26) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                var photos = new CollectionView { StyleId = "Photos" };
                // The grid gets its own name scope, so "Photos" resolves within this item's tree
                // and does not collide with other items built from the same template.
                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);
                ((INameScope)nameScope).RegisterName("Photos", photos);

                var numberFrame = new Frame
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(0),
                    WidthRequest = 46,
                    HeightRequest = 46,
                    CornerRadius = 23
                };
                // A dynamic resource re-reads "AccentColor" whenever that resource changes, unlike
                // a one-time value.
                numberFrame.SetDynamicResource(VisualElement.BackgroundColorProperty, "AccentColor");
                var numberLabel = new Label
                {
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                numberLabel.SetBinding(Label.TextProperty, "SearNo");
                numberFrame.Content = numberLabel;
                // No row or column is set, so the badge sits in row 0, column 0.
                grid.Children.Add(numberFrame);

                var nameLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 15
                };
                // Column 1, with the default row 0, puts the name beside the badge.
                Grid.SetColumn(nameLabel, 1);
                nameLabel.SetBinding(Label.TextProperty, "Name");
                nameLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
                grid.Children.Add(nameLabel);

                var describeLabel = new Label { FontSize = 15 };
                Grid.SetColumn(describeLabel, 1);
                Grid.SetRow(describeLabel, 1);
                describeLabel.SetBinding(Label.TextProperty, "Describe");
                describeLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");
                grid.Children.Add(describeLabel);

                Grid.SetRow(photos, 2);
                Grid.SetColumn(photos, 1);
                photos.SetBinding(ItemsView.ItemsSourceProperty, "Albums");
                photos.SelectionMode = SelectionMode.Single;
                photos.SelectionChanged += root.Photos_SelectionChanged;
                // A span of 3 lays photos out three per row with 15 units between cells both ways.
                photos.ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    Span = 3,
                    HorizontalItemSpacing = 15,
                    VerticalItemSpacing = 15
                };

                var photoTemplate = new DataTemplate();
                // Innermost objects come first: if this template holds [a], the photo template
                // gets [photoTemplate, photos, grid, a].
                var photoItemTemplate = new PhotoItemTemplate
                {
                    parentValues = new object[] { photoTemplate, photos, grid }.Concat(parentValues).ToArray(),
                    root = root
                };
                ((IDataTemplate)photoTemplate).LoadTemplate = photoItemTemplate.LoadDataTemplate;
                // The collection calls the loader once per photo cell.
                photos.ItemTemplate = photoTemplate;
                grid.Children.Add(photos);

                return grid;
            }

            internal sealed partial class PhotoItemTemplate
            {
                /// <summary>
                /// Enclosing objects, nearest first, as built above.
                /// </summary>
                internal object[] parentValues;
                internal SchedulePage root;
            }
        }
    }
}
