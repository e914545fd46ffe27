using ralveRen.Model;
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
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderList : ContentPage
    {
        public OrderList()
        {

            InitializeComponent();
        }
        async void Rebuy_Click(object sender, EventArgs e)
        {

            var asd = (Button)sender;
            var b = (Model.SalesOrderItem)asd.BindingContext;
            string jil;
            // Requests the product with its gallery images expanded, filtered by the order item's
            // productId. The fields below are read from res_item as a single result.
            using (var resp_detail = new ResponseOdata<Model.ProductGds>("ProductGds", "?$expand=ProductGalleryImages&$filter=productId eq '" + b.productId + "'"))
            {
                await resp_detail.LoadItems();

                Model.SalesCartItem temp_item = new Model.SalesCartItem();
                temp_item.amount = resp_detail.res_item.productPrice.ToDouble();
                temp_item.productCode = resp_detail.res_item.productCode;
                temp_item.productId = resp_detail.res_item.productId;
                temp_item.productImg = resp_detail.res_item.productImg;
                temp_item.productName = resp_detail.res_item.productName;
                temp_item.productPrice = resp_detail.res_item.productPrice.ToDouble();
                // The quantity comes from the earlier order, while the price and other fields come
                // from the current product record. Both amount and productPrice get the current
                // unit price.
                temp_item.quantity = b.quantity;
                temp_item.standName = resp_detail.res_item.standName;
                temp_item.skuId = resp_detail.res_item.skuId;
                temp_item.Deductible = resp_detail.res_item.IsCoupon;
                // The item is appended to the shared static list, so every tap adds another entry
                // and the whole accumulated list is sent each time.
                ConfirmOrder.confimitems.Add(temp_item);
                jil = BigJson.Jil.Serialize(ConfirmOrder.confimitems, new BigJson.Jil.Options(dateFormat: BigJson.Jil.DateTimeFormat.MicrosoftStyleUtcOffset));

            }
            var parmeter = new
            {
                sales_cart_items = jil

            };
            // Takes the connection settings stored under this key in the user's variables;
            // access_Url and Endpoint are joined with the fixed path below.
            var temp_var = (App.Current as App).UserVar.var[@"yes"];
            var url_pay = temp_var.access_Url + temp_var.Endpoint + @"/PHCsalesCartItems/RALBEVAN.WOAPI.LightPawn.CNext";
            using (var res_pay = new RestClient())
            {
                res_pay.SetOdataConfig(url_pay, @"Post", Method.POST);
                parameter_Next pay_par3 = new parameter_Next()
                {
                    sales_cart_items = ConfirmOrder.confimitems,
                };
                res_pay.request.AddParameters(pay_par3, @"req");


                // The response is not inspected, so the user gets no feedback from this call.
                var rep = await res_pay.runAsync();

            }
        }
        async void Confirm_Click(object sender, EventArgs e)
        {
            var t = (Model.SalesOrderItem)(sender as Button).BindingContext;
            // An alert appears only on failure; on success the page shows nothing new.
            var task1 = Store.ChangeStatus(t.documentId, "已取消", OrderRefundStatusEnum.Order_Confirm);
            var Cancel = await task1;
            if (!Cancel.ReturnIsSuccess)
            {
                await DisplayAlert("提示", Cancel.ErrDescription, "确认");

            }

        }
        async void Comment_Click(object sender, EventArgs e)
        {
            var t = (Model.SalesOrderItem)(sender as Button).BindingContext;
            // The review page gets the product and order identifiers from this item.
            await Navigation.PushAsync(new OrderComment(t.productName, t.productImg, t.productId, t.documentId, t.documentNo));
            
            
            
            
        }

        async void PayAgain_Click(object sender, EventArgs e)
        {

        }

        private sealed partial class ci
        {
            internal object LoadDataTemplate()
            {
                // Five rows: three fixed 20-unit info rows, a detail row that takes the remaining
                // height, and a 20-unit status row. The two columns share the width 6:4.
                var orderGrid = new Grid { Padding = new Thickness(10d) };
                orderGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "BlockBackgroundColor");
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
                // The action column sits beside the three info rows, so its buttons are spread
                // across their 60 units of height.
                Grid.SetRow(actions, 0);
                Grid.SetRowSpan(actions, 3);
                Grid.SetColumn(actions, 1);
                var statusConverter = (IValueConverter)LookupResource("StaConvert");
                // The click handlers come from the owning page, so the page must exist before any
                // row is created.
                actions.Children.Add(CreateActionButton("去支付", statusConverter, root.Rebuy_Click));
                actions.Children.Add(CreateActionButton("确认收货", statusConverter, root.Confirm_Click));
                actions.Children.Add(CreateActionButton("我要评价", statusConverter, root.Comment_Click));
                actions.Children.Add(CreateActionButton("再次购买", statusConverter, root.PayAgain_Click));
                orderGrid.Children.Add(actions);

                var details = new CollectionView { EmptyView = "没有明细" };
                Grid.SetRow(details, 3);
                Grid.SetColumnSpan(details, 2);
                details.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundColor");
                details.SetBinding(ItemsView.ItemsSourceProperty, "Items");
                // Height follows the Items collection through HeightConvert, with "95" passed as
                // the parameter.
                details.SetBinding(VisualElement.HeightRequestProperty, new Binding("Items", converter: (IValueConverter)LookupResource("HeightConvert"), converterParameter: "95"));
                // The 1-unit spacing between items lets the background show through as a divider.
                details.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 1d };

                // Child slots 0–2 hold this row's item template, list and grid, and the inherited
                // values shift up by 3. The child lookup therefore searches from the innermost
                // element outward.
                var detailValues = new object[parentValues.Length + 3];
                Array.Copy(parentValues, 0, detailValues, 3, parentValues.Length);
                var detailLoader = new cj();
                detailLoader.parentValues = detailValues;
                detailLoader.root = root;
                var detailTemplate = new DataTemplate(detailLoader.LoadDataTemplate);
                detailValues[0] = detailTemplate;
                detailValues[1] = details;
                detailValues[2] = orderGrid;
                details.ItemTemplate = detailTemplate;
                orderGrid.Children.Add(details);

                orderGrid.Children.Add(CreateInfoLabel("订单状态:", "SecondaryColor", "Status", "AccentColor", 4));
                return orderGrid;
            }

            /// <summary>
            /// Builds a caption and a bound value within one label, each with its own theme colour,
            /// placed in the given grid row.
            /// </summary>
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
                // Visibility comes from Status through the converter, with the caption as the
                // parameter. Changing a caption changes which statuses show that button, so the
                // converter must know the same text.
                button.SetBinding(VisualElement.IsVisibleProperty, new Binding("Status", converter: statusConverter, converterParameter: text));
                button.FontSize = 11d;
                button.Padding = new Thickness(0d);
                button.CornerRadius = 14;
                button.HeightRequest = 28d;
                button.Clicked += clicked;
                // The button's context is the row's bound item; the click handlers rely on this to
                // cast it to SalesOrderItem.
                button.SetBinding(BindableObject.BindingContextProperty, ".");
                return button;
            }

            /// <summary>
            /// Searches the collected elements in order, nearest first, then application resources.
            /// A missing key throws KeyNotFoundException, which stops the row from being built.
            /// </summary>
            object LookupResource(string key)
            {
                foreach (var value in parentValues)
                {
                    if (value is VisualElement element && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appResource))
                    return appResource;
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
