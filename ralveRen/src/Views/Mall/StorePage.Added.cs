// Added: the three template loaders that StorePage.Layout (InitializeComponent) names but no file defines.
// Album and comment rows use the templates of StorePage.ImageTemplate and StorePage.CommentTemplate; the product row is the
// product card of StorePage.xaml (left out of the build: it is not the store page) with the tag
// template of StorePage.TagTemplate.
using Xamarin.Forms;

namespace ralveRen.Views.Mall
{
    public partial class StorePage
    {
        /// <summary>
        /// Each loader class keeps a root page reference that must be set before LoadDataTemplate
        /// runs. The album and product loaders dereference it; the comment loader does not.
        /// </summary>
        class AlbumTemplate
        {
            public StorePage root;
            public object[] parentValues;

            /// <summary>
            /// CreateContent builds a fresh view each time, so every album item gets its own view
            /// tree.
            /// </summary>
            public object LoadDataTemplate()
            {
                return root.CreateImageTemplate().CreateContent();
            }
        }

        class CommentTemplate
        {
            public StorePage root;
            public object[] parentValues;

            public object LoadDataTemplate()
            {
                // This is called without root, so CreateCommentItemTemplate must be a static
                // member of StorePage, since a nested class can reach only static outer members
                // unqualified.
                return CreateCommentItemTemplate().CreateContent();
            }
        }

        class ProductTemplate
        {
            public StorePage root;
            public object[] parentValues;

            public object LoadDataTemplate()
            {
                // The 150-high card has four rows (auto, auto, 28, rest) and two columns (150,
                // auto). The thumbnail fills column 0, and the price row in column 1 gets whatever
                // height is left after the caption, the sell point and the 28-unit tag row.
                var grid = new Grid
                {
                    HeightRequest = 150,
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = 28 },
                        new RowDefinition()
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = 150 },
                        new ColumnDefinition { Width = GridLength.Auto }
                    }
                };
                // A dynamic resource follows later changes to BlockBackgroundColor, such as a
                // theme switch, which a one-time lookup would not.
                grid.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");

                var thumb = new Image { Aspect = Aspect.AspectFill, VerticalOptions = LayoutOptions.Center };
                // The bound Thumb path is formatted behind a fixed host to give the full image
                // address.
                thumb.SetBinding(Image.SourceProperty, new Binding("Thumb", stringFormat: "https://shop.example{0}"));
                // Spanning all four rows keeps the picture at the full card height beside the text
                // column.
                Grid.SetRowSpan(thumb, 4);
                grid.Children.Add(thumb);

                var caption = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                caption.SetBinding(Label.TextProperty, "Caption");
                caption.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
                // Children.Add(view, column, row) puts the caption in column 1, row 0. The next
                // three views fill rows 1 to 3 of the same column.
                grid.Children.Add(caption, 1, 0);

                var sellPoint = new Label { MaxLines = 2, LineBreakMode = LineBreakMode.TailTruncation, FontSize = 12 };
                sellPoint.SetBinding(Label.TextProperty, "SellPoint");
                sellPoint.SetDynamicResource(Label.TextColorProperty, "SecondaryColor");
                grid.Children.Add(sellPoint, 1, 1);

                var tags = new CollectionView
                {
                    VerticalOptions = LayoutOptions.Center,
                    ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal) { ItemSpacing = 15 },
                    ItemTemplate = root.CreateTagTemplate()
                };
                // The converter is looked up in root.Resources when the template builds, so the
                // StrConvert entry must already be in that dictionary or the indexer throws.
                tags.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Labels", converter: (IValueConverter)root.Resources["StrConvert"]));
                tags.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
                grid.Children.Add(tags, 1, 2);

                // Only this span is bound. The currency sign before it is a fixed span, so the
                // label reads the sign followed by SalePrice.
                var salePrice = new Span();
                salePrice.SetBinding(Span.TextProperty, "SalePrice");
                var sale = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    FormattedText = new FormattedString { Spans = { new Span { Text = "￥", FontSize = 12 }, salePrice } }
                };
                sale.SetDynamicResource(Label.TextColorProperty, "RedColor");

                var yuan = new Span { Text = "￥", FontSize = 12 };
                yuan.SetDynamicResource(Span.TextColorProperty, "SecondaryColor");
                var marketPrice = new Span { FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
                marketPrice.SetBinding(Span.TextProperty, "MarketPrice");
                marketPrice.SetDynamicResource(Span.TextColorProperty, "SecondaryColor");
                // The strikethrough sets the market price apart from the sale price beside it.
                var market = new Label
                {
                    TextDecorations = TextDecorations.Strikethrough,
                    FontAttributes = FontAttributes.Bold,
                    FormattedText = new FormattedString { Spans = { yuan, marketPrice } }
                };

                // The sale and market labels sit side by side, 30 apart, in row 3.
                var prices = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = 0, Spacing = 30 };
                prices.Children.Add(sale);
                prices.Children.Add(market);
                grid.Children.Add(prices, 1, 3);

                return grid;
            }
        }
    }
}
