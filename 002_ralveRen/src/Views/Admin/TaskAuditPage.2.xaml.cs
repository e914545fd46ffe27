using ralveRen.Models;
using ralveRen.Utility;
using ralveRen.ViewModels.Admin;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TaskAuditPage : ContentPage
	{
        private ToolbarItem Through;
        private ToolbarItem Refuse;
        private CollectionView Steps;

		public TaskAuditPage (UserTask task)
		{
			InitializeComponent ();
            BindingContext =new TaskAuditPageViewModel(task);
        }

        /// <summary>
        /// Builds the page in code; the toolbar icons and the bottom buttons bind to the same
        /// EnjoyCommand and RefuseCommand, so both routes approve or reject identically.
        /// </summary>
        private void InitializeComponent()
        {
            SetBinding(TitleProperty, new Binding("Title"));
            Shell.SetTabBarIsVisible(this, false);
            SetDynamicResource(BackgroundColorProperty, "BackgroundColor");
            Resources.Add("NumCov", new NumberConverter());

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

        /// <summary>
        /// Puts the caption in column 0 and the bound value in column 1 of the given row; the path
        /// is resolved against the page's view model.
        /// </summary>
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
            valueLabel.SetBinding(Label.TextProperty, new Binding(path));
            valueLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
            grid.Children.Add(valueLabel, 1, row);
        }

        /// <summary>
        /// Separator rows are the odd rows sized 1, and the line spans both columns so it crosses
        /// the full width.
        /// </summary>
        private static void AddSeparator(Grid grid, int row)
        {
            BoxView line = new BoxView
            {
                BackgroundColor = Color.FromHex("#EFEFEF"),
                HeightRequest = 1
            };
            Grid.SetColumnSpan(line, 2);
            grid.Children.Add(line, 0, row);
        }

        /// <summary>
        /// Only the first selected item is read; SelectionMode is Single, so index 0 is the whole
        /// selection.
        /// </summary>
        private void Steps_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection != null)
            {
                TaskStep step=e.CurrentSelection[0] as TaskStep;
                if (step != null)
                {
                    string extention = System.IO.Path.GetExtension(step.ThumbPath);
                    // Picking a video step replaces the template for every row, not just the
                    // selected one, so all rows then render the play button and red box.
                    if (Utilities.VideoFormate.Contains(extention))
                    {
                        // Half the screen width in device-independent units: a 1080 px display at
                        // density 3 gives 1080 / 3 / 2 = 180.
                        Steps.ItemTemplate = new DataTemplate(() =>
                        {
                            BoxView boxView = new BoxView()
                            {
                                Color = Color.FromHex("#DC143C"),
                                HeightRequest = 200
                            };
                            Button button = new Button()
                            {
                                Text = "点击播放视频",
                                HorizontalOptions = LayoutOptions.CenterAndExpand,
                                VerticalOptions = LayoutOptions.CenterAndExpand
                            };
                            Grid grid = new Grid()
                            {
                                RowDefinitions =
                                {
                                new RowDefinition{Height=GridLength.Auto},
                                new RowDefinition{Height=GridLength.Auto}
                                 },
                                ColumnDefinitions =
                                {
                                new ColumnDefinition{Width=GridLength.Auto},
                                new ColumnDefinition{Width=GridLength.Auto},
                                new ColumnDefinition{Width=new GridLength(1,GridUnitType.Star)},
                                 },
                                WidthRequest = (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density / 2),
                            };
                            grid.Children.Add(button, 0, 0);
                            grid.Children.Add(boxView, 0, 1);
                            return grid;
                        });
                        // Returning here keeps the photo check from running for a video extension;
                        // the photo branch is only reached for extensions not in VideoFormate.
                        return;
                    }
                    else if (Utilities.PhotoFormate.Contains(extention))
                    {
                        Steps.ItemTemplate = new DataTemplate(() =>
                        {
                            var frame = new Frame
                            {
                                CornerRadius = 0
                            };
                            var image = new Image
                            {
                                Aspect = Aspect.AspectFit,
                            };
                            // The lambda captures this selected step, so every row built from this
                            // template shows the same thumbnail.
                            image.Source = step.ThumbPath;
                            frame.Content = image;
                            frame.HeightRequest = 200;
                            // The preview opens with whatever source the tapped image holds, at a
                            // fixed 200 by 200 box offset 10 from the corner.
                            DelegateCommand command = new DelegateCommand((obj) =>
                            {
                                new ImagePreview(image.Source, new Rectangle(10, 10, 200, 200)).Show();
                            });
                            TapGestureRecognizer recognizer = new TapGestureRecognizer() { Command = command };
                            frame.GestureRecognizers.Add(recognizer);
                            return frame;
                        });
                    }
                }
            }
        }
    }
}
