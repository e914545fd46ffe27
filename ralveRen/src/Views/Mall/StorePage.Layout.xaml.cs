/*
 * Builds the store page's view tree in code, bound to the page's binding context. A photo
 * carousel, a store header with a tap-to-call image and product, description and comment sections
 * are stacked inside one vertical scroll view.
 */
using ralveRen.Utility;
using Plugin.ExternalMaps;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
    public partial class StorePage : ContentPage
    {
        /// <summary>
        /// Each template loader gets parentValues holding its DataTemplate, its list and every
        /// enclosing container out to the page, innermost first.
        /// </summary>
        private void InitializeComponent()
        {
            var countVisual = new IntConverter();
            Resources = new ResourceDictionary
            {
                { "CountVisual", countVisual },
                { "StrConvert", new StringConverter() }
            };

            this.SetBinding(TitleProperty, "Title");
            SetDynamicResource(BackgroundColorProperty, "BackgroundColor");
            Shell.SetTabBarIsVisible(this, false);

            Nav = new ToolbarItem { IconImageSource = "ic_action_location.png" };
            Nav.Clicked += Nav_Clicked;
            ToolbarItems.Add(Nav);

            Fav = new ToolbarItem { IconImageSource = "ic_action_favorite.png" };
            Fav.SetBinding(MenuItem.CommandProperty, "AttentionCommand");
            ToolbarItems.Add(Fav);

            var scroll = new ScrollView { Orientation = ScrollOrientation.Vertical };
            var content = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                Spacing = 10
            };

            // Photo carousel
            Swiper = new CarouselView
            {
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 300
            };
            Swiper.SetBinding(ItemsView.ItemsSourceProperty, "Albums");
            var albumLoader = new AlbumTemplate { root = this };
            var albumTemplate = new DataTemplate(albumLoader.LoadDataTemplate);
            albumLoader.parentValues = new object[] { albumTemplate, Swiper, content, scroll, this };
            Swiper.ItemTemplate = albumTemplate;
            content.Children.Add(Swiper);

            // Store header
            var header = new Grid
            {
                Margin = new Thickness(0, -9, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10),
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition()
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            header.SetDynamicResource(BackgroundColorProperty, "BlockBackgroundColor");

            var thumb = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFill,
                WidthRequest = 64,
                HeightRequest = 64
            };
            thumb.SetBinding(Image.SourceProperty, new Binding("Store.Thumb", stringFormat: "https://app-host.example{0}"));
            var thumbFrame = new Frame
            {
                Padding = new Thickness(0),
                CornerRadius = 32,
                Content = thumb
            };
            Grid.SetRowSpan(thumbFrame, 3);
            header.Children.Add(thumbFrame);

            var nameLabel = new Label
            {
                FontSize = 13,
                FontAttributes = FontAttributes.Bold,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.HeadTruncation
            };
            Grid.SetColumn(nameLabel, 1);
            nameLabel.SetBinding(Label.TextProperty, "Store.Name");
            nameLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
            header.Children.Add(nameLabel);

            var address = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(address, 1);
            Grid.SetColumn(address, 1);
            address.Children.Add(new Image
            {
                Source = "loc.png",
                Aspect = Aspect.AspectFit,
                HeightRequest = 15
            });
            var addressLabel = new Label
            {
                FontSize = 12,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            addressLabel.SetBinding(Label.TextProperty, "Store.Address");
            addressLabel.SetDynamicResource(Label.TextColorProperty, "WeakColor");
            address.Children.Add(addressLabel);
            header.Children.Add(address);

            var phone = new Image
            {
                Aspect = Aspect.AspectFit,
                WidthRequest = 36,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetColumn(phone, 2);
            Grid.SetRowSpan(phone, 2);
            phone.SetOnAppTheme<ImageSource>(Image.SourceProperty, "lightphone.png", "darkphone.png");
            PhoneCall = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            PhoneCall.Tapped += Phone_Tapped;
            phone.GestureRecognizers.Add(PhoneCall);
            header.Children.Add(phone);

            var rating = new FlexLayout
            {
                Direction = FlexDirection.Row,
                JustifyContent = FlexJustify.SpaceBetween
            };
            Grid.SetRow(rating, 2);
            Grid.SetColumn(rating, 1);
            Grid.SetColumnSpan(rating, 2);
            var stars = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 15
            };
            stars.SetBinding(Image.SourceProperty, new Binding("Store.Stars", stringFormat: "https://app-host.example/upload/images/stars/stars{0}.png"));
            rating.Children.Add(stars);
            rating.Children.Add(CreateInfoLabel("人气：", new Binding("Store.Heat")));
            rating.Children.Add(CreateInfoLabel("距离：", new Binding("Store.Distance") { TargetNullValue = "0" }));
            header.Children.Add(rating);
            content.Children.Add(header);

            // Products
            var products = new Grid
            {
                Padding = new Thickness(10),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            products.SetDynamicResource(BackgroundColorProperty, "BlockBackgroundColor");
            products.SetBinding(IsVisibleProperty, new Binding("Products.Count", converter: countVisual));
            products.Children.Add(CreateSectionTitle("商家产品"));
            products.Children.Add(CreateSplitter());

            ProductCtl = new CollectionView
            {
                EmptyView = "没有数据哦",
                SelectionMode = SelectionMode.Single,
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 10 }
            };
            ProductCtl.SetDynamicResource(BackgroundColorProperty, "BackgroundColor");
            ProductCtl.SetBinding(ItemsView.ItemsSourceProperty, "Products");
            Grid.SetRow(ProductCtl, 2);
            ProductCtl.SelectionChanged += Product_SelectionChanged;
            var productLoader = new ProductTemplate { root = this };
            var productTemplate = new DataTemplate(productLoader.LoadDataTemplate);
            productLoader.parentValues = new object[] { productTemplate, ProductCtl, products, content, scroll, this };
            ProductCtl.ItemTemplate = productTemplate;
            products.Children.Add(ProductCtl);
            content.Children.Add(products);

            // Description
            var intro = new Grid
            {
                Padding = new Thickness(10),
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            intro.SetDynamicResource(BackgroundColorProperty, "BlockBackgroundColor");
            intro.Children.Add(CreateSectionTitle("商家简介"));
            intro.Children.Add(CreateSplitter());
            var details = new Label
            {
                Padding = new Thickness(0, 10),
                MinimumHeightRequest = 150,
                MaxLines = 10,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetRow(details, 2);
            details.SetBinding(Label.TextProperty, "Store.Details");
            details.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
            intro.Children.Add(details);
            content.Children.Add(intro);

            // Comments
            var comments = new Grid
            {
                Padding = new Thickness(20),
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            comments.SetDynamicResource(BackgroundColorProperty, "BlockBackgroundColor");

            var commentHeader = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.End
            };
            var commentCaption = new Span
            {
                FontSize = Device.GetNamedSize(NamedSize.Subtitle, typeof(Span)),
                FontAttributes = FontAttributes.Bold,
                Text = "评论 "
            };
            commentCaption.SetDynamicResource(Span.TextColorProperty, "PrimaryColor");
            var commentCount = new Span { FontSize = 13 };
            commentCount.SetDynamicResource(Span.TextColorProperty, "TabBarForegroundColor");
            commentCount.SetBinding(Span.TextProperty, new Binding("Comments.Count", stringFormat: "{0}条评论"));
            var commentTitle = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FormattedText = new FormattedString { Spans = { commentCaption, commentCount } }
            };
            commentHeader.Children.Add(commentTitle);

            var publish = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition { Width = 60 }
                }
            };
            Pub = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            publish.GestureRecognizers.Add(Pub);
            publish.Children.Add(new Image
            {
                Source = "ic_action_write.png",
                Aspect = Aspect.AspectFit,
                WidthRequest = 22
            });
            var publishLabel = new Label
            {
                FontSize = 13,
                Text = "说看法",
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(publishLabel, 1);
            publishLabel.SetDynamicResource(Label.TextColorProperty, "AccentColor");
            publish.Children.Add(publishLabel);
            commentHeader.Children.Add(publish);
            comments.Children.Add(commentHeader);
            comments.Children.Add(CreateSplitter());

            var emptyComments = new Label
            {
                Text = "暂时还没有评论",
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            emptyComments.SetDynamicResource(BackgroundColorProperty, "BlockBackgroundColor");
            emptyComments.SetDynamicResource(Label.TextColorProperty, "WeakColor");

            ComList = new CollectionView
            {
                HorizontalOptions = LayoutOptions.Center,
                SelectionMode = SelectionMode.None,
                EmptyView = emptyComments,
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 1 }
            };
            ComList.SetDynamicResource(BackgroundColorProperty, "BackgroundColor");
            Grid.SetRow(ComList, 2);
            ComList.SetBinding(ItemsView.ItemsSourceProperty, "Comments");
            var commentLoader = new CommentTemplate { root = this };
            var commentTemplate = new DataTemplate(commentLoader.LoadDataTemplate);
            commentLoader.parentValues = new object[] { commentTemplate, ComList, comments, content, scroll, this };
            ComList.ItemTemplate = commentTemplate;
            comments.Children.Add(ComList);
            content.Children.Add(comments);

            scroll.Content = content;
            Content = scroll;
        }

        private static Label CreateInfoLabel(string caption, Binding value)
        {
            var captionSpan = new Span { Text = caption };
            captionSpan.SetDynamicResource(Span.TextColorProperty, "WeakColor");
            var valueSpan = new Span();
            valueSpan.SetDynamicResource(Span.TextColorProperty, "PrimaryColor");
            valueSpan.SetBinding(Span.TextProperty, value);

            var label = new Label
            {
                FontSize = 11,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.End,
                FormattedText = new FormattedString { Spans = { captionSpan, valueSpan } }
            };
            Grid.SetRow(label, 1);
            Grid.SetColumn(label, 1);
            return label;
        }

        /// <summary>
        /// Row stays at the default 0, which is the title row of each section grid.
        /// </summary>
        private static Label CreateSectionTitle(string text)
        {
            var label = new Label
            {
                Text = text,
                FontSize = Device.GetNamedSize(NamedSize.Subtitle, typeof(Label))
            };
            label.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
            return label;
        }

        /// <summary>
        /// Placed in row 1, the one-unit-high row that each section grid keeps between its title
        /// and its content.
        /// </summary>
        private static BoxView CreateSplitter()
        {
            var splitter = new BoxView { HeightRequest = 1 };
            Grid.SetRow(splitter, 1);
            splitter.SetDynamicResource(BackgroundColorProperty, "SpliderColor");
            return splitter;
        }
    }
}
