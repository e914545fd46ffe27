/*
 * Builds, in code, the visual tree for one order line: a padded grid with a thumbnail on the left
 * and caption, specs, price and count text to its right. Each call to LoadDataTemplate makes a
 * fresh, independent tree whose bindings resolve against whatever item becomes its binding
 * context. Colours come from dynamic resources, so they follow any later change to the matching
 * resource keys.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Orders {
    public partial class OrderList : ContentPage {
        private sealed partial class OrderTemplates {
            internal sealed partial class OrderItemTemplate {
                /// <summary>
                /// Returns a new root Grid on every call, so each list cell gets its own controls
                /// and bindings rather than sharing one tree.
                /// </summary>
                internal object LoadDataTemplate () {
                    var result = new Grid { Padding = new Thickness (10) };
                    result.SetDynamicResource (VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
                    // Three fixed 21-unit rows hold the caption, specs and price lines, and the
                    // thumbnail spans all three.
                    result.RowDefinitions.Add (new RowDefinition { Height = 21 });
                    result.RowDefinitions.Add (new RowDefinition { Height = 21 });
                    result.RowDefinitions.Add (new RowDefinition { Height = 21 });
                    result.ColumnDefinitions.Add (new ColumnDefinition { Width = 74 });
                    // Star columns split what the fixed 74-unit column leaves in an 8:2 ratio:
                    // with 300 units to spare, column 1 gets 240 and column 2 gets 60.
                    result.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (8, GridUnitType.Star) });
                    result.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (2, GridUnitType.Star) });

                    var thumb = new Image {
                        HorizontalOptions = LayoutOptions.Start,
                        Aspect = Aspect.AspectFill,
                        HeightRequest = 64,
                        WidthRequest = 64
                    };
                    // The 64x64 image fills the three rows and sits in column 0, where it fits
                    // inside the 74-unit width.
                    Grid.SetRowSpan (thumb, 3);
                    // StringFormat puts the fixed prefix in front of the bound Thumb value, so a
                    // Thumb of "/a.jpg" becomes the prefix followed by "/a.jpg".
                    thumb.SetBinding (Image.SourceProperty, new Binding ("Thumb", stringFormat: "https://media.example{0}"));
                    result.Children.Add (thumb);

                    var caption = new Label {
                        LineBreakMode = LineBreakMode.NoWrap,
                        FontSize = 13,
                        FontAttributes = FontAttributes.Bold
                    };
                    // With no column span, the caption stays in column 1 and leaves column 2 empty
                    // in the top row.
                    Grid.SetColumn (caption, 1);
                    caption.SetBinding (Label.TextProperty, new Binding ("Caption"));
                    caption.SetDynamicResource (Label.TextColorProperty, "PrimaryColor");
                    result.Children.Add (caption);

                    var specs = new Label {
                        LineBreakMode = LineBreakMode.NoWrap,
                        FontSize = 13
                    };
                    Grid.SetRow (specs, 1);
                    Grid.SetColumn (specs, 1);
                    // Specs span columns 1 and 2 because nothing else sits in that row beside
                    // them.
                    Grid.SetColumnSpan (specs, 2);
                    specs.SetBinding (Label.TextProperty, new Binding ("Specs"));
                    specs.SetDynamicResource (Label.TextColorProperty, "SecondaryColor");
                    result.Children.Add (specs);

                    // A nested two-column grid in row 2, column 1 splits that cell equally between
                    // the selling price and the market price.
                    var priceGrid = new Grid { HeightRequest = 13 };
                    Grid.SetRow (priceGrid, 2);
                    Grid.SetColumn (priceGrid, 1);
                    priceGrid.ColumnDefinitions.Add (new ColumnDefinition ());
                    priceGrid.ColumnDefinitions.Add (new ColumnDefinition ());

                    var priceCaption = new Span { Text = "售价:   " };
                    // Each price span sets its own colour, so the symbol and value can be red
                    // while the caption uses the secondary colour.
                    priceCaption.SetDynamicResource (Span.TextColorProperty, "SecondaryColor");
                    var priceSymbol = new Span {
                        Text = "￥",
                        FontSize = 8,
                        FontAttributes = FontAttributes.Bold
                    };
                    priceSymbol.SetDynamicResource (Span.TextColorProperty, "RedColor");
                    var priceValue = new Span { FontAttributes = FontAttributes.Bold };
                    priceValue.SetDynamicResource (Span.TextColorProperty, "RedColor");
                    // Only the value span is bound, to DisPrice, while the caption and symbol text
                    // stay fixed.
                    priceValue.SetBinding (Span.TextProperty, new Binding ("DisPrice"));
                    var priceText = new FormattedString ();
                    priceText.Spans.Add (priceCaption);
                    priceText.Spans.Add (priceSymbol);
                    priceText.Spans.Add (priceValue);
                    var price = new Label {
                        VerticalOptions = LayoutOptions.Center,
                        FormattedText = priceText
                    };
                    priceGrid.Children.Add (price);

                    // The market caption has no colour or decoration of its own, so it takes the
                    // label's secondary text colour and is not struck through.
                    var marketCaption = new Span { Text = "市场价:    " };
                    var marketSymbol = new Span {
                        Text = "￥",
                        FontSize = 8,
                        FontAttributes = FontAttributes.Bold,
                        TextDecorations = TextDecorations.Strikethrough
                    };
                    var marketValue = new Span {
                        FontAttributes = FontAttributes.Bold,
                        TextDecorations = TextDecorations.Strikethrough
                    };
                    // The symbol and the bound MarketPrice value both carry a strikethrough, so
                    // the crossed-out part begins at the currency symbol.
                    marketValue.SetBinding (Span.TextProperty, new Binding ("MarketPrice"));
                    var marketText = new FormattedString ();
                    marketText.Spans.Add (marketCaption);
                    marketText.Spans.Add (marketSymbol);
                    marketText.Spans.Add (marketValue);
                    var marketPrice = new Label {
                        VerticalOptions = LayoutOptions.Center,
                        FormattedText = marketText
                    };
                    // Column 1 of the inner grid puts the market price to the right of the selling
                    // price.
                    Grid.SetColumn (marketPrice, 1);
                    marketPrice.SetDynamicResource (Label.TextColorProperty, "SecondaryColor");
                    priceGrid.Children.Add (marketPrice);
                    result.Children.Add (priceGrid);

                    var count = new Label {
                        LineBreakMode = LineBreakMode.NoWrap,
                        FontSize = 13
                    };
                    Grid.SetRow (count, 2);
                    Grid.SetColumn (count, 2);
                    count.SetDynamicResource (Label.TextColorProperty, "ForegroundTextColor");
                    // A Count of 3 shows as "×3" in the narrow column 2 of the last row.
                    count.SetBinding (Label.TextProperty, new Binding ("Count", stringFormat: "×{0}"));
                    result.Children.Add (count);

                    var nameScope = new NameScope ();
                    // Gives the template root its own name scope, so element names inside one item
                    // do not clash with the page or with other items.
                    NameScope.SetNameScope (result, nameScope);
                    return result;
                }

            }
        }
    }
}
