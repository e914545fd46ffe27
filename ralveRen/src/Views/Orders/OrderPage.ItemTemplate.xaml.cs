/*
 * Builds, in code, the visual for one order row: an 80-unit thumbnail on the left spanning all
 * rows, with a caption, a spec line and a row of merchant, price and count on the right. Each
 * child binds to a named property of the item's binding context, and text colors come from dynamic
 * resources. LoadDataTemplate returns the finished grid. FindResource resolves the converter the
 * spec label uses, searching first the elements in parentValues and then the application
 * resources.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Orders
{	
	public partial class OrderPage : ContentPage
	{
		private sealed partial class OrderItemTemplate
		{
			internal object LoadDataTemplate()
			{
				var grid = new Grid
				{
					Padding = new Thickness(10d, 10d),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HeightRequest = 80d
				};
				// The first row sizes to the caption, and the two star rows split the rest of the
				// 80-unit height equally.
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80d) });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

				var thumb = new Image { Aspect = Aspect.AspectFill };
				// The bound Thumb value fills {0} after a fixed base address, so Thumb holds only
				// the part that follows it.
				thumb.SetBinding(Image.SourceProperty, new Binding("Thumb", stringFormat: "https://shop.example{0}"));
				Grid.SetRowSpan(thumb, 3);
				grid.Children.Add(thumb);

				var caption = new Label
				{
					FontSize = 13d,
					FontAttributes = FontAttributes.Bold,
					LineBreakMode = LineBreakMode.TailTruncation,
					MaxLines = 2
				};
				Grid.SetColumn(caption, 1);
				caption.SetBinding(Label.TextProperty, new Binding("Caption"));
				// A dynamic resource follows later changes to the PrimaryColor entry, which a
				// plain value would not.
				caption.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
				grid.Children.Add(caption);

				var spec = new Label { FontSize = 11d };
				Grid.SetRow(spec, 1);
				Grid.SetColumn(spec, 1);
				spec.SetBinding(Label.TextProperty, new Binding("Spec"));
				spec.SetDynamicResource(Label.TextColorProperty, "SecondaryColor");
				// If the lookup returns null or a non-converter, the cast yields null and the
				// binding runs with no converter.
				spec.SetBinding(VisualElement.IsVisibleProperty, new Binding("Address", converter: FindResource("NullConvert") as IValueConverter));
				grid.Children.Add(spec);

				var details = new FlexLayout
				{
					Direction = FlexDirection.Row,
					JustifyContent = FlexJustify.SpaceBetween
				};
				Grid.SetRow(details, 2);
				Grid.SetColumn(details, 1);

				var merchant = new Label();
				merchant.SetBinding(Label.TextProperty, new Binding("Merchant"));
				merchant.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
				details.Children.Add(merchant);

				var price = new Label();
				price.SetDynamicResource(Label.TextColorProperty, "RedColor");
				var priceText = new FormattedString();
				priceText.Spans.Add(new Span
				{
					Text = "￥",
					FontSize = 8d,
					FontAttributes = FontAttributes.Bold
				});
				var amount = new Span
				{
					FontSize = 12d,
					FontAttributes = FontAttributes.Bold
				};
				amount.SetBinding(Span.TextProperty, new Binding("DisPrice"));
				priceText.Spans.Add(amount);
				price.FormattedText = priceText;
				details.Children.Add(price);

				var count = new Label();
				// A Count of 3 shows as "×3".
				count.SetBinding(Label.TextProperty, new Binding("Count", stringFormat: "×{0}"));
				count.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
				details.Children.Add(count);

				grid.Children.Add(details);
				return grid;
			}

			private object FindResource(string key)
			{
				// Elements in parentValues are searched in order, and the first that defines the
				// key wins over application resources.
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
							return value;
					}
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
					return appValue;
				// Null when no scope defines the key.
				return null;
			}
		}
	}
}
