/*
 * Builds, in code, the view shown for one order: a grid with three captioned info rows, a side
 * column of action buttons, a nested list of the order's detail items and a status row at the
 * bottom. Each button is shown or hidden by a converter resource that receives the button's own
 * caption, and its click goes to a handler on root. The nested item template gets a copy of
 * parentValues with the new collection view and grid placed first, so its resource lookups try the
 * nearest elements before the outer ones. LookupResource searches those elements, then the
 * application's resources, and throws if the key is found in none of them.
 */
using ralveRen.Utility;
using ralveRen.Views.Account;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;
using RestSharp;
using RestSharp.Serialization.Json;
using RestSharp.Serializers;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Orders
{
    public partial class OrderList : ContentPage
    {
        private sealed partial class OrderTemplate
        {
            internal object LoadDataTemplate()
            {
                var orderGrid = new Grid { Padding = new Thickness(10d) };
                orderGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
                // Rows 0 to 2 and row 4 are fixed at 20 units, and row 3 keeps the default height
                // for the detail list; the columns split the width 6:4, so 60% and 40%.
                orderGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
                orderGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
                orderGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
                orderGrid.RowDefinitions.Add(new RowDefinition());
                orderGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
                orderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });
                orderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });

                orderGrid.Children.Add(CreateInfoLabel("订单编号:    ", "WeakColor", "Code", "PrimaryColor", 0));
                orderGrid.Children.Add(CreateInfoLabel("订单金额:    ", "WeakColor", "TotalFee", "RedColor", 1));
                orderGrid.Children.Add(CreateInfoLabel("下单时间:    ", "WeakColor", "OrderTime", "PrimaryColor", 2));

                var actions = new FlexLayout
                {
                    JustifyContent = FlexJustify.SpaceBetween,
                    Direction = FlexDirection.Column
                };
                // The buttons span the three info rows in the right column, while the info labels
                // stay in column 0.
                Grid.SetRow(actions, 0);
                Grid.SetRowSpan(actions, 3);
                Grid.SetColumn(actions, 1);
                var statusConverter = (IValueConverter)LookupResource("StaConvert");
                actions.Children.Add(CreateActionButton("去支付", statusConverter, root.PayAgain_Click));
                actions.Children.Add(CreateActionButton("确认收货", statusConverter, root.Confirm_Click));
                actions.Children.Add(CreateActionButton("我要评价", statusConverter, root.Comment_Click));
                actions.Children.Add(CreateActionButton("再次购买", statusConverter, root.Rebuy_Click));
                orderGrid.Children.Add(actions);

                var details = new CollectionView { EmptyView = "没有明细" };
                Grid.SetRow(details, 3);
                Grid.SetColumnSpan(details, 2);
                details.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundColor");
                details.SetBinding(ItemsView.ItemsSourceProperty, "Items");
                // The list height is bound to Items through the HeightConvert resource with
                // parameter "95", so the height follows the bound items rather than the row alone.
                details.SetBinding(VisualElement.HeightRequestProperty, new Binding("Items", converter: (IValueConverter)LookupResource("HeightConvert"), converterParameter: "95"));
                details.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 1d };

                // Parent values are shifted up by three; with two parent values the array has
                // length 5, indices 3 and 4 hold the parent values, and indices 0 to 2 are filled
                // below.
                var detailValues = new object[parentValues.Length + 3];
                Array.Copy(parentValues, 0, detailValues, 3, parentValues.Length);
                var detailLoader = new OrderItemsTemplate();
                detailLoader.parentValues = detailValues;
                detailLoader.root = root;
                var detailTemplate = new DataTemplate(detailLoader.LoadDataTemplate);
                // These assignments come after the loader is given the array, but the loader holds
                // a reference to the same array and sees them; lookups then reach details and
                // orderGrid before the outer elements.
                detailValues[0] = detailTemplate;
                detailValues[1] = details;
                detailValues[2] = orderGrid;
                details.ItemTemplate = detailTemplate;
                orderGrid.Children.Add(details);

                orderGrid.Children.Add(CreateInfoLabel("订单状态:", "SecondaryColor", "Status", "AccentColor", 4));
                return orderGrid;
            }

            static Label CreateInfoLabel(string caption, string captionColorKey, string valuePath, string valueColorKey, int row)
            {
                var captionSpan = new Span { Text = caption };
                captionSpan.SetDynamicResource(Span.TextColorProperty, captionColorKey);
                var valueSpan = new Span();
                valueSpan.SetDynamicResource(Span.TextColorProperty, valueColorKey);
                valueSpan.SetBinding(Span.TextProperty, valuePath);

                var formatted = new FormattedString();
                formatted.Spans.Add(captionSpan);
                formatted.Spans.Add(valueSpan);

                var label = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    FormattedText = formatted
                };
                Grid.SetRow(label, row);
                return label;
            }

            static Button CreateActionButton(string text, IValueConverter statusConverter, EventHandler clicked)
            {
                var button = new Button { Text = text };
                // The caption is passed as the converter parameter, so one converter decides each
                // button's visibility from Status and its own text.
                button.SetBinding(VisualElement.IsVisibleProperty, new Binding("Status", converter: statusConverter, converterParameter: text));
                button.FontSize = 11d;
                button.Padding = new Thickness(0d);
                button.CornerRadius = 14;
                button.HeightRequest = 28d;
                button.Clicked += clicked;
                // The binding context is bound to the inherited context, which is the order item
                // the grid is showing.
                button.SetBinding(BindableObject.BindingContextProperty, ".");
                return button;
            }

            object LookupResource(string key)
            {
                foreach (var value in parentValues)
                {
                    // Only VisualElement entries are searched, so the DataTemplate at index 0 is
                    // skipped, and the first element holding the key wins.
                    if (value is VisualElement element && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appResource))
                    return appResource;
                // A missing key raises an exception instead of returning null, which the caller's
                // cast would otherwise pass on as a null converter.
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
