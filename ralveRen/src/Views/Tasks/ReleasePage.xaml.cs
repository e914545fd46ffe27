/*
 * Builds the task-release form in code and binds its inputs to Task properties.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ralveRen.Views.Tasks
{
    public partial class ReleasePage : ContentPage
    {
        /// <summary>
        /// Local helpers place controls on grid cells; odd, one-unit rows hold the splitters.
        /// </summary>
        private void InitializeComponent()
        {
            Frame CreateBlock(Thickness padding)
            {
                Frame block = new Frame { Padding = padding, CornerRadius = 6f, HasShadow = false };
                block.SetDynamicResource(BackgroundColorProperty, "BlockBackgroundColor");
                return block;
            }

            Frame CreateSplitter(int row, int columnSpan)
            {
                Frame splitter = new Frame { HeightRequest = 1d, HasShadow = false, Padding = 0 };
                Grid.SetRow(splitter, row);
                if (columnSpan > 1)
                {
                    Grid.SetColumnSpan(splitter, columnSpan);
                }
                splitter.SetDynamicResource(BackgroundColorProperty, "SpliderColor");
                return splitter;
            }

            Frame CreateLightSplitter(int row)
            {
                Frame splitter = new Frame
                {
                    HeightRequest = 1d,
                    BackgroundColor = new Color(0.9372549057006836, 0.9372549057006836, 0.9372549057006836, 1d),
                    HasShadow = false,
                    Padding = 0
                };
                Grid.SetRow(splitter, row);
                Grid.SetColumnSpan(splitter, 3);
                return splitter;
            }

            Label CreateFieldLabel(string text, int row, int column)
            {
                Label label = new Label { FontSize = 16, Text = text, VerticalTextAlignment = TextAlignment.Center };
                label.SetDynamicResource(Label.TextColorProperty, "TextColor");
                Grid.SetRow(label, row);
                Grid.SetColumn(label, column);
                return label;
            }

            Image CreateIcon(string source, int row, int column)
            {
                Image icon = new Image { Source = source };
                Grid.SetRow(icon, row);
                Grid.SetColumn(icon, column);
                return icon;
            }

            Entry CreateNumberEntry(string path, string placeholder, int row)
            {
                Entry entry = new Entry
                {
                    Keyboard = Keyboard.Numeric,
                    Placeholder = placeholder,
                    HorizontalTextAlignment = TextAlignment.End
                };
                Grid.SetRow(entry, row);
                Grid.SetColumn(entry, 2);
                entry.SetBinding(Entry.TextProperty, new Binding(path, BindingMode.TwoWay));
                entry.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
                return entry;
            }

            SetBinding(TitleProperty, new Binding("Title"));
            SetDynamicResource(BackgroundColorProperty, "BackgroundColor");
            Shell.SetTabBarIsVisible(this, false);

            Next = new ToolbarItem { Text = "下一步", IconImageSource = "ic_save.png" };
            Next.SetBinding(MenuItem.CommandProperty, new Binding("SaveCommand"));
            ToolbarItems.Add(Next);

            ScrollView scroll = new ScrollView { Margin = new Thickness(10d, 0d, 10d, 10d) };
            StackLayout stack = new StackLayout { Spacing = 10d };

            Span categoryCaption = new Span { Text = "类型:" };
            categoryCaption.SetDynamicResource(Span.TextColorProperty, "WeakColor");
            Span categoryValue = new Span();
            categoryValue.SetBinding(Span.TextProperty, new Binding("Task.Category"));
            categoryValue.SetDynamicResource(Span.TextColorProperty, "PrimaryColor");
            FormattedString categoryText = new FormattedString();
            categoryText.Spans.Add(categoryCaption);
            categoryText.Spans.Add(categoryValue);
            stack.Children.Add(new Label { FontSize = 18, Margin = new Thickness(5d, 10d), FormattedText = categoryText });

            Thumb = new Image
            {
                Aspect = Aspect.AspectFill,
                HeightRequest = 96d,
                WidthRequest = 96d,
                HorizontalOptions = LayoutOptions.Center
            };
            Thumb.SetBinding(Image.SourceProperty, new Binding("Task.Thumb", stringFormat: "https://images.example{0}") { TargetNullValue = "logo.jpg" });
            TapGestureRecognizer thumbTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            thumbTap.Tapped += Thumb_Tapped;
            Thumb.GestureRecognizers.Add(thumbTap);
            stack.Children.Add(new Frame
            {
                BorderColor = Color.LightGray,
                Padding = 0,
                CornerRadius = 48f,
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent,
                Content = Thumb
            });

            Frame baseFrame = CreateBlock(new Thickness(15d, 10d));
            Grid baseGrid = new Grid();
            baseGrid.RowDefinitions.Add(new RowDefinition());
            baseGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            baseGrid.RowDefinitions.Add(new RowDefinition());
            baseGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            baseGrid.RowDefinitions.Add(new RowDefinition());
            baseGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            baseGrid.RowDefinitions.Add(new RowDefinition());
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 16 });
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 70 });
            baseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(7, GridUnitType.Star) });

            baseGrid.Children.Add(new Image { Source = "paper.png" });

            Caption = new Entry { Placeholder = "请填写任务名称(12个字以内)", HorizontalTextAlignment = TextAlignment.End };
            Grid.SetColumnSpan(Caption, 2);
            Grid.SetColumn(Caption, 1);
            Caption.SetBinding(Entry.TextProperty, new Binding("Task.Caption", BindingMode.TwoWay));
            Caption.SetDynamicResource(Entry.PlaceholderColorProperty, "SearchTextColor");
            Caption.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
            baseGrid.Children.Add(Caption);

            baseGrid.Children.Add(CreateIcon("cal.png", 2, 0));
            baseGrid.Children.Add(CreateFieldLabel("任务单数", 2, 1));
            Count = CreateNumberEntry("Task.Count", "请填写大于零的整数", 2);
            baseGrid.Children.Add(Count);

            baseGrid.Children.Add(CreateIcon("tag.png", 4, 0));
            baseGrid.Children.Add(CreateFieldLabel("任务本金", 4, 1));
            baseGrid.Children.Add(CreateNumberEntry("Task.Principal", "任务成本花费", 4));

            baseGrid.Children.Add(CreateIcon("tag.png", 6, 0));
            baseGrid.Children.Add(CreateFieldLabel("任务佣金", 6, 1));
            baseGrid.Children.Add(CreateNumberEntry("Task.Commission", "0.8元/每单起", 6));

            baseGrid.Children.Add(CreateLightSplitter(1));
            baseGrid.Children.Add(CreateLightSplitter(3));
            baseGrid.Children.Add(CreateLightSplitter(5));
            baseFrame.Content = baseGrid;
            stack.Children.Add(baseFrame);

            Frame optionFrame = CreateBlock(new Thickness(15d, 10d));
            Grid optionGrid = new Grid();
            optionGrid.RowDefinitions.Add(new RowDefinition());
            optionGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            optionGrid.RowDefinitions.Add(new RowDefinition());
            optionGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            optionGrid.RowDefinitions.Add(new RowDefinition());
            optionGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            optionGrid.RowDefinitions.Add(new RowDefinition());
            optionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 70 });
            optionGrid.ColumnDefinitions.Add(new ColumnDefinition());
            optionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 20 });

            optionGrid.Children.Add(CreateFieldLabel("任务时限", 0, 0));

            Limit = new Picker { VerticalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.End };
            Grid.SetColumn(Limit, 1);
            Limit.SetDynamicResource(Picker.TitleColorProperty, "AccentColor");
            Limit.SetDynamicResource(Picker.TextColorProperty, "PrimaryColor");
            Limit.SetBinding(Picker.TitleProperty, new Binding("Task.Limit") { TargetNullValue = "选择时限类型" });
            Limit.SelectedIndexChanged += Limit_SelectedIndexChanged;
            Limit.Items.Add("实时抢单");
            Limit.Items.Add("非实时任务");
            Limit.Items.Add("其他");
            optionGrid.Children.Add(Limit);
            optionGrid.Children.Add(CreateIcon("rsign.png", 0, 2));
            optionGrid.Children.Add(CreateSplitter(1, 3));

            optionGrid.Children.Add(CreateFieldLabel("截止时间", 2, 0));
            EndDatePicker = new DatePicker
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                Format = "D"
            };
            EndDatePicker.SetDynamicResource(DatePicker.TextColorProperty, "PrimaryColor");
            Grid.SetRow(EndDatePicker, 2);
            Grid.SetColumn(EndDatePicker, 1);
            EndDatePicker.SetBinding(DatePicker.MinimumDateProperty, new Binding("NowDate"));
            EndDatePicker.SetBinding(DatePicker.DateProperty, new Binding("Task.OverTime"));
            optionGrid.Children.Add(EndDatePicker);
            optionGrid.Children.Add(CreateIcon("rsign.png", 2, 2));
            optionGrid.Children.Add(CreateSplitter(3, 3));

            optionGrid.Children.Add(CreateFieldLabel("级别要求", 4, 0));
            Level = new Picker { VerticalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.End };
            Grid.SetRow(Level, 4);
            Grid.SetColumn(Level, 1);
            Level.SetDynamicResource(Picker.TitleColorProperty, "AccentColor");
            Level.SetDynamicResource(Picker.TextColorProperty, "PrimaryColor");
            Level.SetBinding(Picker.TitleProperty, new Binding("Task.Level") { TargetNullValue = "选择会员级别要求" });
            Level.SelectedIndexChanged += Level_SelectedIndexChanged;
            Level.Items.Add("普通会员");
            Level.Items.Add("VIP会员");
            Level.Items.Add("SVIP会员");
            optionGrid.Children.Add(Level);
            optionGrid.Children.Add(CreateIcon("rsign.png", 4, 2));
            optionGrid.Children.Add(CreateSplitter(5, 3));

            StackLayout batchRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(batchRow, 6);
            Grid.SetColumnSpan(batchRow, 3);
            BathChk = new CheckBox { IsChecked = false, HorizontalOptions = LayoutOptions.Start };
            BathChk.CheckedChanged += BathChk_CheckedChanged;
            batchRow.Children.Add(BathChk);
            Label batchLabel = new Label { Text = "批次标识", FontSize = 16, VerticalTextAlignment = TextAlignment.Center };
            batchLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");
            batchRow.Children.Add(batchLabel);
            BthTxt = new Entry
            {
                Placeholder = "输入自定义标识",
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            BthTxt.SetBinding(IsEnabledProperty, new Binding("IsChecked", source: BathChk));
            BthTxt.SetBinding(Entry.TextProperty, new Binding("Task.Batch", BindingMode.TwoWay));
            BthTxt.SetDynamicResource(Entry.PlaceholderColorProperty, "SearchTextColor");
            BthTxt.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
            batchRow.Children.Add(BthTxt);
            optionGrid.Children.Add(batchRow);
            optionFrame.Content = optionGrid;
            stack.Children.Add(optionFrame);

            Frame describeFrame = CreateBlock(new Thickness(15d, 10d));
            Grid describeGrid = new Grid();
            describeGrid.RowDefinitions.Add(new RowDefinition());
            describeGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            describeGrid.RowDefinitions.Add(new RowDefinition { Height = 42 });
            Describe = new Editor { HeightRequest = 120d, Placeholder = "请填写任务详细说明" };
            Describe.SetDynamicResource(Editor.PlaceholderColorProperty, "SearchTextColor");
            Describe.SetDynamicResource(Editor.TextColorProperty, "PrimaryColor");
            Describe.SetBinding(Editor.TextProperty, new Binding("Task.Describe"));
            describeGrid.Children.Add(Describe);
            describeGrid.Children.Add(CreateSplitter(1, 1));
            Special = new Entry { Placeholder = "任务特别说明" };
            Grid.SetRow(Special, 2);
            Special.SetBinding(Entry.TextProperty, new Binding("Task.Special"));
            Special.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
            Special.SetDynamicResource(Entry.PlaceholderColorProperty, "SearchTextColor");
            describeGrid.Children.Add(Special);
            describeFrame.Content = describeGrid;
            stack.Children.Add(describeFrame);

            Span photoCaption = new Span { Text = "任务配图" };
            photoCaption.SetDynamicResource(Span.TextColorProperty, "PrimaryColor");
            Span photoHint = new Span { Text = "(最多9张)", FontSize = 13 };
            photoHint.SetDynamicResource(Span.TextColorProperty, "TextColor");
            FormattedString photoText = new FormattedString();
            photoText.Spans.Add(photoCaption);
            photoText.Spans.Add(photoHint);
            stack.Children.Add(new Label { FontSize = 18, Margin = new Thickness(5d, 10d), FormattedText = photoText });

            Frame photoFrame = CreateBlock(new Thickness(15d));
            Photo = new CollectionView
            {
                HeightRequest = 360d,
                SelectionMode = SelectionMode.Single,
                VerticalOptions = LayoutOptions.Start,
                ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    Span = 3,
                    HorizontalItemSpacing = 15d,
                    VerticalItemSpacing = 15d
                }
            };
            Photo.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Albums"));
            DataTemplate photoTemplate = new DataTemplate();
            PhotoItemTemplate photoTemplateLoader = new PhotoItemTemplate();
            photoTemplateLoader.parentValues = new object[] { photoTemplate, Photo, photoFrame, stack, scroll, this };
            photoTemplateLoader.root = this;
            ((IDataTemplate)photoTemplate).LoadTemplate = photoTemplateLoader.LoadDataTemplate;
            Photo.ItemTemplate = photoTemplate;
            photoFrame.Content = Photo;
            stack.Children.Add(photoFrame);

            scroll.Content = stack;
            Content = scroll;
        }
    }
}
