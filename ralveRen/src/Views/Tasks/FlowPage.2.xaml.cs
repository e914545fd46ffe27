/*
 * Builds a task-entry form in code, binding its fields two-way to the binding context's Task.
 */
using ralveRen.Models;
using ralveRen.Services;
using Plugin.Media;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlowPage : ContentPage
    {
        public FlowPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Odd grid rows are 1 unit tall and hold only the separator lines between fields.
        /// </summary>
        private void InitializeComponent()
        {
            Frame CreateSeparator(int row)
            {
                var separator = new Frame
                {
                    HeightRequest = 1,
                    HasShadow = false,
                    Padding = new Thickness(0)
                };
                Grid.SetRow(separator, row);
                Grid.SetColumnSpan(separator, 3);
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "SpliderColor");
                return separator;
            }

            Label CreateFieldLabel(string text, int row, int column)
            {
                var label = new Label
                {
                    FontSize = 16,
                    Text = text,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(label, row);
                Grid.SetColumn(label, column);
                label.SetDynamicResource(Label.TextColorProperty, "TextColor");
                return label;
            }

            Image CreateIcon(string source, int row, int column)
            {
                var icon = new Image { Source = source };
                Grid.SetRow(icon, row);
                Grid.SetColumn(icon, column);
                return icon;
            }

            Frame CreateBlock()
            {
                var block = new Frame
                {
                    Padding = new Thickness(15, 10),
                    CornerRadius = 6,
                    HasShadow = false
                };
                block.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
                return block;
            }

            this.SetBinding(Page.TitleProperty, "Title");
            this.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundColor");
            Shell.SetTabBarIsVisible(this, false);

            Next = new ToolbarItem
            {
                Text = "下一步",
                IconImageSource = "ic_save.png"
            };
            Next.SetBinding(MenuItem.CommandProperty, "SaveCommand");
            ToolbarItems.Add(Next);

            var scroll = new ScrollView { Margin = new Thickness(10, 0, 10, 10) };
            var stack = new StackLayout { Spacing = 10 };

            var categoryText = new FormattedString();
            categoryText.Spans.Add(new Span { Text = "类型:" });
            var categorySpan = new Span();
            categorySpan.SetBinding(Span.TextProperty, "Task.Category");
            categoryText.Spans.Add(categorySpan);
            var categoryLabel = new Label
            {
                FontSize = 18,
                Margin = new Thickness(5, 10),
                FormattedText = categoryText
            };
            stack.Children.Add(categoryLabel);

            var thumbFrame = new Frame
            {
                BorderColor = Color.LightGray,
                Padding = new Thickness(0),
                CornerRadius = 48,
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent
            };
            Thumb = new Image
            {
                Aspect = Aspect.AspectFill,
                HeightRequest = 96,
                WidthRequest = 96,
                HorizontalOptions = LayoutOptions.Center
            };
            Thumb.SetBinding(Image.SourceProperty, new Binding("Task.Thumb", stringFormat: "https://tasks.example{0}") { TargetNullValue = "logo.jpg" });
            var thumbTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            thumbTap.Tapped += Thumb_Tapped;
            Thumb.GestureRecognizers.Add(thumbTap);
            thumbFrame.Content = Thumb;
            stack.Children.Add(thumbFrame);

            var infoFrame = CreateBlock();
            var infoGrid = new Grid();
            infoGrid.RowDefinitions.Add(new RowDefinition());
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            infoGrid.RowDefinitions.Add(new RowDefinition());
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            infoGrid.RowDefinitions.Add(new RowDefinition());
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            infoGrid.RowDefinitions.Add(new RowDefinition());
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 16 });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 70 });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(7, GridUnitType.Star) });

            infoGrid.Children.Add(new Image { Source = "paper.png" });

            Caption = new Entry
            {
                Placeholder = "请填写任务名称(12个字以内)",
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetColumnSpan(Caption, 2);
            Grid.SetColumn(Caption, 1);
            Caption.SetBinding(Entry.TextProperty, "Task.Caption", BindingMode.TwoWay);
            Caption.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
            Caption.SetDynamicResource(Entry.PlaceholderColorProperty, "SearchTextColor");
            infoGrid.Children.Add(Caption);

            infoGrid.Children.Add(CreateIcon("cal.png", 2, 0));
            infoGrid.Children.Add(CreateFieldLabel("任务单数", 2, 1));

            Count = new Entry
            {
                Keyboard = Keyboard.Numeric,
                Placeholder = "请填写大于零的整数",
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(Count, 2);
            Grid.SetColumn(Count, 2);
            Count.SetBinding(Entry.TextProperty, "Task.Count", BindingMode.TwoWay);
            Count.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
            infoGrid.Children.Add(Count);

            infoGrid.Children.Add(CreateIcon("tag.png", 4, 0));
            infoGrid.Children.Add(CreateFieldLabel("任务单价", 4, 1));

            Price = new Entry
            {
                Keyboard = Keyboard.Numeric,
                Placeholder = "0.8元/每单起",
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(Price, 4);
            Grid.SetColumn(Price, 2);
            Price.SetBinding(Entry.TextProperty, "Task.Commission", BindingMode.TwoWay);
            Price.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
            infoGrid.Children.Add(Price);

            infoGrid.Children.Add(CreateFieldLabel("任务本金", 6, 1));

            Pricipal = new Entry
            {
                Keyboard = Keyboard.Numeric,
                Placeholder = "无本金请填写0",
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(Pricipal, 6);
            Grid.SetColumn(Pricipal, 2);
            Pricipal.SetBinding(Entry.TextProperty, "Task.Principal", BindingMode.TwoWay);
            Pricipal.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
            infoGrid.Children.Add(Pricipal);

            infoGrid.Children.Add(CreateSeparator(1));
            infoGrid.Children.Add(CreateSeparator(3));
            infoGrid.Children.Add(CreateSeparator(5));

            infoFrame.Content = infoGrid;
            stack.Children.Add(infoFrame);

            var optionsFrame = CreateBlock();
            var optionsGrid = new Grid();
            optionsGrid.RowDefinitions.Add(new RowDefinition());
            optionsGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            optionsGrid.RowDefinitions.Add(new RowDefinition());
            optionsGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            optionsGrid.RowDefinitions.Add(new RowDefinition());
            optionsGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            optionsGrid.RowDefinitions.Add(new RowDefinition());
            optionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 70 });
            optionsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            optionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 20 });

            optionsGrid.Children.Add(CreateFieldLabel("任务时限", 0, 0));

            Limit = new Picker
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetColumn(Limit, 1);
            Limit.SetDynamicResource(Picker.TitleColorProperty, "AccentColor");
            Limit.SetDynamicResource(Picker.TextColorProperty, "PrimaryColor");
            Limit.SetBinding(Picker.TitleProperty, new Binding("Task.Limit") { TargetNullValue = "选择任务时限" });
            Limit.SelectedIndexChanged += Limit_SelectedIndexChanged;
            Limit.Items.Add("实时抢单");
            Limit.Items.Add("非实时任务");
            Limit.Items.Add("其他");
            optionsGrid.Children.Add(Limit);

            optionsGrid.Children.Add(CreateIcon("rsign.png", 0, 2));
            optionsGrid.Children.Add(CreateSeparator(1));

            optionsGrid.Children.Add(CreateFieldLabel("截止时间", 2, 0));

            EndDatePicker = new DatePicker
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                Format = "D"
            };
            Grid.SetRow(EndDatePicker, 2);
            Grid.SetColumn(EndDatePicker, 1);
            EndDatePicker.SetBinding(DatePicker.MinimumDateProperty, "NowDate");
            EndDatePicker.SetDynamicResource(DatePicker.TextColorProperty, "PrimaryColor");
            EndDatePicker.SetBinding(DatePicker.DateProperty, "Task.OverTime");
            optionsGrid.Children.Add(EndDatePicker);

            optionsGrid.Children.Add(CreateIcon("rsign.png", 2, 2));
            optionsGrid.Children.Add(CreateSeparator(3));

            optionsGrid.Children.Add(CreateFieldLabel("级别要求", 4, 0));

            Level = new Picker
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(Level, 4);
            Grid.SetColumn(Level, 1);
            Level.SetDynamicResource(Picker.TitleColorProperty, "AccentColor");
            Level.SetDynamicResource(Picker.TextColorProperty, "PrimaryColor");
            Level.SetBinding(Picker.TitleProperty, new Binding("Task.Level") { TargetNullValue = "选择会员级别要求" });
            Level.SelectedIndexChanged += Level_SelectedIndexChanged;
            Level.Items.Add("普通会员");
            Level.Items.Add("VIP会员");
            Level.Items.Add("SVIP会员");
            optionsGrid.Children.Add(Level);

            optionsGrid.Children.Add(CreateIcon("rsign.png", 4, 2));
            optionsGrid.Children.Add(CreateSeparator(5));

            var batchRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(batchRow, 6);
            Grid.SetColumnSpan(batchRow, 3);

            BathChk = new CheckBox
            {
                IsChecked = false,
                HorizontalOptions = LayoutOptions.Start
            };
            BathChk.CheckedChanged += BathChk_CheckedChanged;
            batchRow.Children.Add(BathChk);

            var batchLabel = new Label
            {
                Text = "批次标识",
                FontSize = 16,
                VerticalTextAlignment = TextAlignment.Center
            };
            batchLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");
            batchRow.Children.Add(batchLabel);

            BthTxt = new Entry
            {
                Placeholder = "输入自定义标识",
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            BthTxt.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsChecked", source: BathChk));
            BthTxt.SetBinding(Entry.TextProperty, "Task.Batch", BindingMode.TwoWay);
            BthTxt.SetDynamicResource(Entry.PlaceholderColorProperty, "SearchTextColor");
            BthTxt.SetDynamicResource(Entry.TextColorProperty, "PrimaryColor");
            batchRow.Children.Add(BthTxt);

            optionsGrid.Children.Add(batchRow);

            optionsFrame.Content = optionsGrid;
            stack.Children.Add(optionsFrame);

            scroll.Content = stack;
            Content = scroll;
        }
    }
}
