/*
 * Loads one product with its thumbnails, related products, store, store phone and comments through
 * synchronous REST calls made in the constructor. It then exposes commands that post a comment,
 * add a favourite, add to the cart, or build a one-item order and open the order page. The
 * favourite, cart and payment commands read Product and the last entry of Thumbs, and publishing
 * reads Product.Id, so GetProduct must have succeeded first. GetProduct, LoadComments and three of
 * the commands share IsBusy, so a call that starts while another holds it returns without doing
 * anything. Outcomes are reported through MessagingCenter messages named "Hi" or by pushing the
 * login page.
 */
using ralveRen.Models;
using ralveRen.Views.Account;
using ralveRen.Views.Orders;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class ProductDetailViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field for Comments; LoadComments replaces it and publishing inserts into it.
        /// </summary>
        public ObservableCollection<Comment> comments;
        public Product Product { get; set; }
        /// <summary>
        /// Draft bound to the editor; publishing overwrites Id, PostTime, HostId, AvatarUrl and
        /// UserName, so only the other fields, such as Content, go out as the view set them.
        /// </summary>
        public Comment Comment { get; set; }
        public Command PublishCommand { get; set; }
        public Store Store { get; set; }
        public List<string> Thumbs { get; set; }
        /// <summary>
        /// Set only by LoadComments, so a comment published later leaves it unchanged; it raises no
        /// change notification of its own.
        /// </summary>
        public int Count { get; set; }
        public string Phone { get; set; }
        public ObservableCollection<Product> Sticks { get; set; }
        public ObservableCollection<Comment> Comments
        {
            get => comments;
            set
            {
                SetProperty(ref comments, value);
            }
        }

        public object StoreResults { get; private set; }

        public ICommand AddFavorite { get; set; }
        public ICommand AddShoppingCart { get; set; }
        public ICommand PaymentCommand { get; set; }

        public ProductDetailViewModel(Guid id)
        {
            Title = "商品详情";
            Comment = new Comment()
            {
                Id = Guid.NewGuid(),
                Down = 0,
                Stars = 0,
                PostTime = DateTime.Now,
            };
            // Set first so that, if LoadComments gets no 200, publishing can still insert at index
            // 0 instead of into a null list.
            Comments = new ObservableCollection<Comment>();

            // If GetProduct fails, the user is told; Product and Thumbs stay null, and the
            // favourite, cart and payment commands then stop in their catch blocks.
            GetProduct(id);

            // Runs after GetProduct has cleared IsBusy in its finally block; with the flag still
            // set it would return at once and load nothing.
            LoadComments(id);

            AddFavorite = new Command(() => { ExecuteFavCommand(); });
            AddShoppingCart = new Command(() => { ExecuteAddShoppingCart(); });
            PaymentCommand = new Command(() => { ExecutePayment(); });
            PublishCommand = new Command(() => { ExecutePublishCommand(); });
        }

        /// <summary>
        /// Posts the bound Comment for this product. A signed-in user with more than one character
        /// of content is required.
        /// </summary>
        void ExecutePublishCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Signed-in state is judged only by the presence of the "userId" key in
                // Application properties.
                if (Application.Current.Properties.ContainsKey("userId"))
                {
                    // Null content makes the lifted comparison false; one character such as "好" is
                    // rejected, while two such as "好的" pass.
                    if (Comment != null && Comment.Content?.Length>1)
                    {

                        RestRequest request = new RestRequest("api/Comments", Method.POST);
                        Comment.Id = Guid.NewGuid();
                        Comment.PostTime = DateTime.Now;
                        Comment.HostId = this.Product.Id;
                        // A missing "avatar" or "userName" key throws into the empty catch, so no
                        // message is sent, and finally still clears IsBusy.
                        Comment.AvatarUrl = Application.Current.Properties["avatar"].ToString();
                        Comment.UserName = Application.Current.Properties["userName"].ToString();

                        // The same JSON string is sent and, on success, read back as the new list
                        // entry.
                        string json = JsonSerializer.Serialize(Comment);
                        request.AddJsonBody(json);
                        IRestResponse response = restClient.Execute<Comment>(request);
                        if (response.StatusCode == System.Net.HttpStatusCode.Created)
                        {
                            // Only a 201 counts as success here, unlike cart and favourite, which
                            // also accept 200. A copy of what was sent is inserted, so later edits
                            // to the draft leave this list entry as it was posted.
                            Comments.Insert(0,JsonSerializer.Deserialize<Comment>(json));
                            // Sent with this view model as sender, while the prompts below use
                            // object; MessagingCenter matches subscriptions by sender type, so the
                            // two kinds can reach different subscribers.
                            MessagingCenter.Send<ProductDetailViewModel, string>(this, "Hi", "评论成功！");
                        }
                        else
                        {
                            MessagingCenter.Send<ProductDetailViewModel, string>(this, "Hi", "发表评论失败！");
                        }
                    }
                    else
                    {
                        MessagingCenter.Send<object, string>(new object(), "Hi", "请输入评论内容！");
                    }
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "请先登录后再发表评论！");
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds a one-item order without a server call and opens OrderPage. Count is fixed at 1.
        /// Without a market price or a loaded product nothing opens.
        /// </summary>
        private void ExecutePayment()
        {
            // No IsBusy guard: each invocation by a signed-in user builds a new order and pushes
            // another OrderPage.
            try
            {
                if (Application.Current.Properties.ContainsKey("userId"))
                {
                    // DisPrice takes SalePrice, and the last thumbnail becomes the item image.
                    OrderItem item = new OrderItem()
                    {
                        Id = Guid.NewGuid(),
                        Caption = Product.Caption,
                        Category = Product.Category,
                        MarketPrice = Product.MarketPrice.Value,
                        Merchant = Product.Store,
                        ProductId = Product.Id,
                        Specs = "",
                        Thumb = Thumbs[Thumbs.Count - 1],
                        CostPrice = Product.CostPrice,
                        Count = 1,
                        DisPrice = Product.SalePrice,
                        OrderId = Guid.NewGuid()
                    };

                    List<OrderItem> orderItems = new List<OrderItem>();
                    orderItems.Add(item);

                    Application.Current.MainPage.Navigation.PushAsync(new OrderPage(orderItems));

                }
                else
                {
                    Application.Current.MainPage.Navigation.PushAsync(new Login());
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Posts a cart entry for the signed-in user built from Product; 200 or 201 counts as
        /// success.
        /// </summary>
        private void ExecuteAddShoppingCart()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                if (Application.Current.Properties.ContainsKey("userId"))
                {

                    Shoping s = new Shoping();
                    s.Id = Guid.NewGuid();
                    // An empty Thumbs gives index -1, which throws into the empty catch without a
                    // message.
                    s.Thumb = Thumbs[Thumbs.Count - 1];
                    // Guid.Parse throws FormatException if the stored userId is not a Guid, which
                    // also ends silently.
                    s.UserId = Guid.Parse(Application.Current.Properties["userId"].ToString());
                    s.Caption = Product.Caption;
                    s.Category = Product.Category;
                    s.CostPrice = Product.CostPrice;
                    // Copies Product.Count, whereas ExecutePayment fixes the count at 1.
                    s.Count = Product.Count;
                    s.MarketPrice = Product.MarketPrice.Value;
                    s.Merchant = Product.Store;
                    s.ProductId = Product.Id;
                    s.SalePrice = Product.SalePrice;
                    s.Specs = "";
                    s.Weight = Product.Weight;
                    s.IsChecked = false;

                    RestRequest request = new RestRequest("api/Shopings", Method.POST);

                    string json = JsonSerializer.Serialize(s);
                    request.AddJsonBody(json);
                    IRestResponse response = restClient.Execute(request);
                    if (response.StatusCode == System.Net.HttpStatusCode.Created || response.StatusCode==HttpStatusCode.OK)
                    {
                        MessagingCenter.Send<object, string>(new object(), "Hi", "添加成功！");
                    }
                    else
                    {
                        MessagingCenter.Send<object, string>(new object(), "Hi", "添加失败！");
                    }
                }
                else
                {
                    Application.Current.MainPage.Navigation.PushAsync(new Login());
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Posts a favourite that points at the product through HostId; 200 or 201 counts as
        /// success.
        /// </summary>
        void ExecuteFavCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                if (Application.Current.Properties.ContainsKey("userId"))
                {

                    Favorite f = new Favorite();
                    f.Id = Guid.NewGuid();
                    f.AddTime = DateTime.Now;
                    f.Thumb = Thumbs[Thumbs.Count - 1];
                    f.HostId = Product.Id;
                    f.Title = Product.Caption;
                    f.UserId = Guid.Parse(Application.Current.Properties["userId"].ToString());
                    f.Author = String.Empty;

                    RestRequest request = new RestRequest("api/Favorites", Method.POST);

                    string json = JsonSerializer.Serialize(f);
                    request.AddJsonBody(json);
                    IRestResponse response = restClient.Execute(request);
                    if (response.StatusCode == System.Net.HttpStatusCode.Created || response.StatusCode==HttpStatusCode.OK) 
                    {
                        MessagingCenter.Send<object, string>(new object(), "Hi", "已添加至我的收藏！");
                    }
                    else
                    {
                        MessagingCenter.Send<object, string>(new object(), "Hi", "收藏失败！");
                    }
                }
                else
                {
                    Application.Current.MainPage.Navigation.PushAsync(new Login());
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// On 200, this rewrites the details HTML, parses Thumbs, then loads related products,
        /// store and phone. Those three calls have no try of their own, so a throw in any of them
        /// lands in this catch and shows the failure message even though Product is already set.
        /// </summary>
        void GetProduct(Guid productId)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                RestRequest request = new RestRequest($"api/Products/{productId}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Product = JsonSerializer.Deserialize<Product>(response.Content, options);
                    if (Product != null)
                    {
                        // Paths starting with /Media/editor become absolute on the shop host, and
                        // every img tag gets a full-width style. A null Details throws here,
                        // leaving Thumbs null and the later loads skipped.
                        Product.Details = Product.Details.Replace("/Media/editor", "https://shop.example/Media/editor").Replace("<img", "<img style='width:100%;'");
                        // Product.Thumb holds a JSON array of strings as text.
                        Thumbs = JsonSerializer.Deserialize<List<string>>(Product.Thumb, options);
                        LoadSticks(productId);
                        LoadStore(Product.StoreId);
                        GetPhoneNumber(Product.StoreId);
                    }
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "商品信息获取失败！");
            }
            catch (Exception ex)
            {
                MessagingCenter.Send<object, string>(new object(), "Hi", "商品信息获取失败！");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// No IsBusy guard, since it runs while GetProduct holds the flag; a non-200 leaves Store
        /// unchanged.
        /// </summary>
        void LoadStore(Guid storeId)
        {
            RestRequest request = new RestRequest($"api/Stores/{storeId}", Method.GET);
            IRestResponse response = restClient.Execute(request);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                Store = JsonSerializer.Deserialize<Store>(response.Content, options);
            }
        }

        void GetPhoneNumber(Guid storeId) 
        {
            RestRequest request = new RestRequest($"api/Stores/getPhone/{storeId}", Method.GET);
            IRestResponse response = restClient.Execute(request);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // The body is a JSON string, so its quotes are stripped: "\"abc\"" becomes abc.
                this.Phone = response.Content.Replace("\"", "");
            }
        }

        void LoadSticks(Guid id)
        {
            // The route takes the product id and a fixed 6; only a 200 replaces Sticks.
            RestRequest request = new RestRequest($"api/Products/getStickByCategory/{id}/6", Method.GET);
            IRestResponse response = restClient.Execute(request);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                Sticks = JsonSerializer.Deserialize<ObservableCollection<Product>>(response.Content, options);
            }
        }

        /// <summary>
        /// Replaces Comments with the server list for this host and stores its size in Count;
        /// failures are swallowed.
        /// </summary>
        void LoadComments(Guid hostId)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                RestRequest request = new RestRequest($"api/Comments/getByHost/{hostId}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // A body holding the JSON literal null makes Comments null, and the next line
                    // then throws into the empty catch.
                    Comments = JsonSerializer.Deserialize<ObservableCollection<Comment>>(response.Content, options);
                    Count = Comments.Count;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

    }
}
