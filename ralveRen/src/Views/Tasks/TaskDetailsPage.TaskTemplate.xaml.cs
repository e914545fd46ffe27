/*
 * Builds the item template for a task list, turning each task into a grid. The task's number sits
 * in a round accent badge, with its name and description beside it and a three-column photo grid
 * bound to its albums below. Each photo cell comes from CreatePhotoTemplate, and photo taps go to
 * one single-selection handler.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Media;
using Plugin.Media.Abstractions;
using ralveRen.Utility;
using ralveRen.Models;

namespace ralveRen.Views.Tasks
{
    public partial class TaskDetailsPage : ContentPage
    {
		public TaskDetailsPage()
        {
            InitializeComponent();
		}

		DataTemplate CreateTaskTemplate()
		{
			return new DataTemplate(() =>
			{
				// The rows are a fixed 26 header, a star-sized description row that takes the
				// leftover height, and a fixed 105 photo strip; column 0 holds the badge and
				// column 1 the text and photos.
				var grid = new Grid { Padding = new Thickness(15, 10) };
				grid.RowDefinitions.Add(new RowDefinition { Height = 26 });
				grid.RowDefinitions.Add(new RowDefinition());
				grid.RowDefinitions.Add(new RowDefinition { Height = 105 });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 26 });
				grid.ColumnDefinitions.Add(new ColumnDefinition());

				// CornerRadius 23 is half of the 46 size, so the frame draws as a circle.
				var numberFrame = new Frame
				{
					Padding = 0,
					Margin = 0,
					WidthRequest = 46,
					HeightRequest = 46,
					CornerRadius = 23
				};
				// A dynamic resource keeps the color in step if AccentColor changes at runtime.
				numberFrame.SetDynamicResource(VisualElement.BackgroundColorProperty, "AccentColor");
				var numberLabel = new Label
				{
					TextColor = Color.White,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center
				};
				numberLabel.SetBinding(Label.TextProperty, "SearNo");
				numberFrame.Content = numberLabel;
				// With no row or column set, the badge lands in row 0, column 0.
				grid.Children.Add(numberFrame);

				var nameLabel = new Label
				{
					VerticalOptions = LayoutOptions.Center,
					VerticalTextAlignment = TextAlignment.Center,
					FontSize = 15
				};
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

				var photos = new CollectionView
				{
					StyleId = "Photos",
					SelectionMode = SelectionMode.Single,
					ItemsLayout = new GridItemsLayout(3, ItemsLayoutOrientation.Vertical)
					{
						HorizontalItemSpacing = 15,
						VerticalItemSpacing = 15
					},
					ItemTemplate = CreatePhotoTemplate()
				};
				Grid.SetRow(photos, 2);
				Grid.SetColumn(photos, 1);
				photos.SetBinding(ItemsView.ItemsSourceProperty, "Albums");
				// Selection is single, so the handler sees at most one selected photo.
				photos.SelectionChanged += Photos_SelectionChanged;
				grid.Children.Add(photos);

				return grid;
			});
		}
	}

}
