/*
 * Builds the task audit page in code: a two-column grid of captioned task fields with thin
 * separator lines, a step list with a placeholder label when empty, and pass and refuse buttons,
 * all inside a scroll view. Toolbar items and buttons bind to the same two commands.
 */
using ralveRen.Models;
using ralveRen.Utility;
using ralveRen.ViewModels.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
	public partial class TaskAuditPage : ContentPage
	{
        private ToolbarItem Through;
        private ToolbarItem Refuse;
        private CollectionView Steps;

        /// <summary>
        /// Even rows are 42 high for fields and odd rows 1 high for separators, so 17 rows hold 9
        /// fields and 8 separators.
        /// </summary>
        private void InitializeComponent()
        {
            SetBinding(TitleProperty, new Binding("Title"));
            Shell.SetTabBarIsVisible(this, false);
            SetDynamicResource(BackgroundColorProperty, "BackgroundColor");
            Resources.Add("NumCov", new IntConverter());

            Through = new ToolbarItem
            {
                Text = "Setting",
                IconImageSource = "ic_action_pass.png"
            };
            Through.SetBinding(MenuItem.CommandProperty, new Binding("EnjoyCommand"));
            ToolbarItems.Add(Through);

            Refuse = new ToolbarItem
            {
                Text = "Setting",
                IconImageSource = "ic_action_refuse.png"
            };
            Refuse.SetBinding(MenuItem.CommandProperty, new Binding("RefuseCommand"));
            ToolbarItems.Add(Refuse);

            Grid infoGrid = new Grid { Padding = new Thickness(15) };
            infoGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
            for (int row = 0; row < 17; row++)
            {
                infoGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(row % 2 == 0 ? 42 : 1) });
            }
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) });

            AddInfoRow(infoGrid, 0, "任务编号", "Task.Code");
            AddSeparator(infoGrid, 1);
            AddInfoRow(infoGrid, 2, "任务名称", "Task.Caption");
            AddSeparator(infoGrid, 3);
            AddInfoRow(infoGrid, 4, "任务本金", "Task.Principal");
            AddSeparator(infoGrid, 5);
            AddInfoRow(infoGrid, 6, "任务收益", "Task.Commission");
            AddSeparator(infoGrid, 7);
            AddInfoRow(infoGrid, 8, "任务总价", "Task.TotalFee");
            AddSeparator(infoGrid, 9);
            AddInfoRow(infoGrid, 10, "任务描述", "Task.Describe");
            AddSeparator(infoGrid, 11);
            AddInfoRow(infoGrid, 12, "发布时间", "Task.PublishTime");
            AddSeparator(infoGrid, 13);
            AddInfoRow(infoGrid, 14, "支付方式", "Task.Paymode");
            AddSeparator(infoGrid, 15);
            AddInfoRow(infoGrid, 16, "支付时间", "Task.PayTime");

            Steps = new CollectionView
            {
                ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems,
                SelectionMode = SelectionMode.Single
            };
            Steps.SetBinding(VisualElement.IsVisibleProperty, new Binding("Task.Steps.Count+1", converter: (IValueConverter)Resources["NumCov"]));
            Steps.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Task.Steps"));
            Steps.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
            Steps.SetBinding(VisualElement.HeightRequestProperty, new Binding("Height"));
            Steps.SelectionChanged += Steps_SelectionChanged;

            Label emptyLabel = new Label
            {
                Text = "未添加步骤信息！",
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            emptyLabel.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
            emptyLabel.SetDynamicResource(Label.TextColorProperty, "SecondaryColor");
            Steps.EmptyView = emptyLabel;
            Steps.ItemTemplate = new DataTemplate(LoadStepTemplate);

            Grid buttonGrid = new Grid { Padding = new Thickness(15) };
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            Button passButton = new Button
            {
                Text = "审核通过",
                Margin = new Thickness(0, 10),
                TextColor = Color.White,
                CornerRadius = 6,
                Background = new LinearGradientBrush
                {
                    GradientStops =
                    {
                        new GradientStop(Color.FromHex("#4EDE00"), 0.1f),
                        new GradientStop(Color.FromHex("#22AC38"), 1f)
                    }
                }
            };
            passButton.SetBinding(Button.CommandProperty, new Binding("EnjoyCommand"));
            buttonGrid.Children.Add(passButton, 0, 0);

            Button refuseButton = new Button
            {
                Text = "拒绝",
                Margin = new Thickness(0, 10),
                TextColor = Color.White,
                CornerRadius = 6,
                Background = new LinearGradientBrush
                {
                    GradientStops =
                    {
                        new GradientStop(Color.FromHex("#F3702E"), 0.1f),
                        new GradientStop(Color.FromHex("#F1402C"), 1f)
                    }
                }
            };
            refuseButton.SetBinding(Button.CommandProperty, new Binding("RefuseCommand"));
            buttonGrid.Children.Add(refuseButton, 1, 0);

            StackLayout stack = new StackLayout();
            stack.Children.Add(infoGrid);
            stack.Children.Add(Steps);
            stack.Children.Add(buttonGrid);

            Content = new ScrollView { Content = stack };
        }

        private static void AddInfoRow(Grid grid, int row, string caption, string path)
        {
            Label captionLabel = new Label
            {
                Text = caption,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 15
            };
            captionLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");
            grid.Children.Add(captionLabel, 0, row);

            Label valueLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                VerticalTextAlignment = TextAlignment.Center
            };
            // The path resolves against the page's binding context, e.g. "Task.Code".
            valueLabel.SetBinding(Label.TextProperty, new Binding(path));
            valueLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
            grid.Children.Add(valueLabel, 1, row);
        }

        private static void AddSeparator(Grid grid, int row)
        {
            BoxView line = new BoxView
            {
                BackgroundColor = Color.FromHex("#EFEFEF"),
                HeightRequest = 1
            };
            // Spanning both columns stretches the line across the full 2:8 grid width.
            Grid.SetColumnSpan(line, 2);
            grid.Children.Add(line, 0, row);
        }
    }
}
