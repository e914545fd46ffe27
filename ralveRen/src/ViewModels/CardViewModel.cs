/*
 * Backs a page that either adds a bank card or edits an existing one, depending on whether the
 * constructor gets an id. For a new card it builds a Card at once from the stored userId. For an
 * existing card it fetches the card from api/Cards/{id} on a pool thread. SaveCommand checks that
 * the four text fields are filled, stamps the bind date and default flag, and posts the card to
 * the create or update endpoint according to IsUpdate. It reports the outcome through
 * MessagingCenter and leaves the page on success. IsBusy keeps the load and the save from
 * overlapping.
 */
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using RestSharp;
using Xamarin.Forms;

using ralveRen.Models;
using System.Net;

namespace ralveRen.ViewModels
{
    public class CardViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field of Card; assigning it directly bypasses SetProperty, so bound views are
        /// not notified.
        /// </summary>
        public Card card;
        public Card Card { get => card; set => SetProperty(ref card, value); }
        /// <summary>
        /// Fixed in the constructor: true only when an id was passed, and it selects the update
        /// endpoint in ExecuteEditCommandAsync.
        /// </summary>
        public bool IsUpdate { get; set; }
        public ICommand SaveCommand { get; set; }

        public CardViewModel(Guid? id) {
            if (id != null) {
                Title = "更新银行卡";
                IsUpdate = true;
                // The existing card loads on a pool thread, so Card stays null until LoadCard has
                // set it on the UI thread; Save before then throws and is swallowed by the catch.
                ThreadPool.QueueUserWorkItem( o => {
                    LoadCard((Guid)id);
                });
            } else {
                Title = "绑定新卡";
                IsUpdate = false;

                // A new card gets its Guid here, so the same id is what the create endpoint
                // receives; the Properties indexer throws if "userId" was never stored.
                Card = new Card()
                {
                    Id = System.Guid.NewGuid(),
                    IsDefault = true,
                    UserId = System.Guid.Parse(App.Current.Properties["userId"].ToString()),
                    BindDate = System.DateTime.Now,
                };
            }

            SaveCommand = new Command( async execute => await ExecuteEditCommandAsync());
        }

        private async Task ExecuteEditCommandAsync() {
            // Taps are ignored while a save or the initial load runs, since both share IsBusy.
            if (IsBusy)
                return;
            IsBusy = true;
            try {
                // All four fields must be non-null; empty strings still pass, and a null field
                // only shows a prompt without sending anything.
                if (Card.Account != null && Card.CardNo != null && Card.Bank != null && Card.Branch != null) {
                    RestRequest restRequest = new RestRequest()
                    {
                        Resource = IsUpdate ? "api/Cards/Update" : "api/Cards",
                        Method = Method.POST
                    };
                    // BindDate and IsDefault are overwritten on every save, so an update also
                    // moves the bind date to the current time.
                    Card.BindDate = System.DateTime.Now;
                    Card.IsDefault = true;
                    string jsonData = JsonSerializer.Serialize<Card>(Card);
                    restRequest.AddJsonBody(jsonData);
                    var restResponse = restClient.Execute(restRequest);
                    // Both 200 and 201 count as success, so one check covers the update answer and
                    // the create answer.
                    if (restResponse.StatusCode == System.Net.HttpStatusCode.OK || restResponse.StatusCode == System.Net.HttpStatusCode.Created)
                    {
                        MessagingCenter.Send(new object(), "Hi", "保存成功！");
                        await App.Current.MainPage.Navigation.PopAsync();
                    }
                    else
                        MessagingCenter.Send(new object(), "Hi", "保存失败！");

                }
                else
                    MessagingCenter.Send(new object(), "Hi", "请先完善信息后再保存提交！");
            }
            catch (Exception) {
            }
            finally {
                IsBusy = false;
            }
        }

        private void LoadCard(Guid cardId) {
            // If a save is already running, the load is skipped and Card keeps its current value.
            if (IsBusy)
                return;
            IsBusy = true;
            try {
                RestRequest restRequest = new RestRequest($"api/Cards/{cardId}", Method.GET);
                var restResponse = restClient.Execute(restRequest);
                if (restResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var loaded = JsonSerializer.Deserialize<Card>(restResponse.Content, options);
                    // Set on the UI thread, since the page's fields are bound to it.
                    Device.BeginInvokeOnMainThread(() => Card = loaded);
                }
            }
            catch (Exception) {
            }
            finally {
                IsBusy = false;
            }
        }
    }
}
