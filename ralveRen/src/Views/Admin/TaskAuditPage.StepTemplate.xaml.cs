/*
 * Builds in code the item view for one task step on the audit page, and handles the view model's
 * audit message. LoadStepTemplate returns a Grid whose labels and photo list bind to the step's
 * SearNo, Name, Describe and Albums properties. Its object return fits a DataTemplate factory, the
 * same way LoadPhotoTemplate supplies each photo cell below. Photo selections are routed to
 * Photos_SelectionChanged.
 */
using ralveRen.Models;
using ralveRen.Utility;
using ralveRen.ViewModels;
using ralveRen.ViewModels.Tasks;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Admin
{
    public partial class TaskAuditPage : ContentPage
    {
        async void OnAuditMessage(TaskAuditViewModel sender, string arg)
        {
            await DisplayAlert("操作提示", arg, "确定");
            // The alert is awaited first, so the page is popped only after the user dismisses it.
            await Navigation.PopAsync();
        }

        object LoadStepTemplate()
        {
            // The grid has three rows: a 26-high header, a star row for the description, and a
            // 105-high strip for photos. Column 0 is 26 wide for the badge, and column 1 takes the
            // rest.
            var grid = new Grid { Padding = new Thickness(15, 10) };
            grid.RowDefinitions.Add(new RowDefinition { Height = 26 });
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition { Height = 105 });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 26 });
            grid.ColumnDefinitions.Add(new ColumnDefinition());

            var number = new Label
            {
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            number.SetBinding(Label.TextProperty, "SearNo");
            var badge = new Frame
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                WidthRequest = 46,
                HeightRequest = 46,
                CornerRadius = 23,
                Content = number
            };
            // This is a dynamic resource, so the badge color follows later changes to AccentColor
            // in the resources.
            badge.SetDynamicResource(VisualElement.BackgroundColorProperty, "AccentColor");
            // With no SetRow or SetColumn, the badge lands in row 0, column 0.
            grid.Children.Add(badge);

            var name = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 15
            };
            Grid.SetColumn(name, 1);
            name.SetBinding(Label.TextProperty, "Name");
            name.SetDynamicResource(Label.TextColorProperty, "PrimaryColor");
            grid.Children.Add(name);

            var describe = new Label { FontSize = 15 };
            Grid.SetColumn(describe, 1);
            Grid.SetRow(describe, 1);
            describe.SetBinding(Label.TextProperty, "Describe");
            describe.SetDynamicResource(Label.TextColorProperty, "TextColor");
            grid.Children.Add(describe);

            // The photo list shows three photos per row with 15 spacing. Single selection lets a
            // tapped photo raise SelectionChanged.
            var photos = new CollectionView
            {
                StyleId = "Photos",
                SelectionMode = SelectionMode.Single,
                ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    Span = 3,
                    HorizontalItemSpacing = 15,
                    VerticalItemSpacing = 15
                },
                ItemTemplate = new DataTemplate(LoadPhotoTemplate)
            };
            Grid.SetRow(photos, 2);
            Grid.SetColumn(photos, 1);
            photos.SetBinding(ItemsView.ItemsSourceProperty, "Albums");
            photos.SelectionChanged += Photos_SelectionChanged;
            grid.Children.Add(photos);

            return grid;
        }

    }
}
