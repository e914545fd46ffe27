/*
 * Builds the order page in code: a horizontal status selector in a 42-unit row above a scrollable,
 * data-bound order list.
 */
using System;
using ralveRen.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Orders
{
    public partial class OrderList : ContentPage
    {
        private CollectionView Status;
        private CollectionView OrderCtl;

        public OrderList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SetBinding(Page.TitleProperty, "Title");
            Shell.SetTabBarIsVisible(this, false);
            this.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundColor");

            ResourceDictionary converters = new ResourceDictionary();
            converters.Add("HeightConvert", new HeightConverter());
            converters.Add("StaConvert", new OrderStatusConverter());
            Resources.Add(converters);

            VisualState labelNormal = new VisualState { Name = "Normal" };
            VisualState labelSelected = new VisualState { Name = "Selected" };
            labelSelected.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#FFFFFF") });
            labelSelected.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#FF4100") });
            VisualStateGroup labelStates = new VisualStateGroup { Name = "CommonState" };
            labelStates.States.Add(labelNormal);
            labelStates.States.Add(labelSelected);
            Style labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = new VisualStateGroupList { labelStates } });
            Resources.Add(labelStyle);

            VisualState gridNormal = new VisualState { Name = "Normal" };
            VisualState gridSelected = new VisualState { Name = "Selected" };
            gridSelected.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new DynamicResource("BlockBackgroundColor") });
            VisualStateGroup gridStates = new VisualStateGroup { Name = "CommonStates" };
            gridStates.States.Add(gridNormal);
            gridStates.States.Add(gridSelected);
            Style gridStyle = new Style(typeof(Grid));
            gridStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = new VisualStateGroupList { gridStates } });
            Resources.Add(gridStyle);

            Grid grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(42) });
            grid.RowDefinitions.Add(new RowDefinition());

            Status = new CollectionView { StyleId = "Status" };
            Status.SetBinding(ItemsView.ItemsSourceProperty, "Status");
            Status.SetBinding(SelectableItemsView.SelectedItemProperty, "CurrentStatus");
            Status.SelectionMode = SelectionMode.Single;
            Status.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
            Status.SelectionChanged += Status_SelectionChanged;
            Status.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);
            Status.ItemTemplate = new DataTemplate(LoadStatusTemplate);
            grid.Children.Add(Status);

            ScrollView scroll = new ScrollView();
            Grid.SetRow(scroll, 1);

            OrderCtl = new CollectionView { StyleId = "OrderCtl" };
            OrderCtl.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundColor");
            OrderCtl.SetBinding(ItemsView.ItemsSourceProperty, "Orders");
            OrderCtl.HorizontalOptions = LayoutOptions.Center;

            Label emptyLabel = new Label { Text = "未查询订单信息！" };
            emptyLabel.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
            emptyLabel.SetDynamicResource(Label.TextColorProperty, "SecondaryColor");
            emptyLabel.VerticalTextAlignment = TextAlignment.Center;
            emptyLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            emptyLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            emptyLabel.HorizontalTextAlignment = TextAlignment.Center;
            OrderCtl.EmptyView = emptyLabel;

            OrderCtl.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 10 };
            OrderCtl.ItemTemplate = new DataTemplate(LoadOrderTemplate);

            scroll.Content = OrderCtl;
            grid.Children.Add(scroll);

            Content = grid;
        }
    }
}
