/*
 * Drives a withdrawal request. The constructor blocks while it fetches the withdrawal Rule and the
 * user's record, then prepares an ApplyFor only when the user's State is 已实名. Amount and
 * TypeAllCommand keep IsEnable true only while the amount lies between Rule.Lines and Balance.
 * LoadDefaultCard, called separately, copies the user's default card into the prepared ApplyFor.
 * WithDrawCommand works out the fee from Rule.Rate, posts the request and lowers Balance on
 * success, and IsBusy keeps GetWithdrawRule, LoadDefaultCard and the submit from overlapping.
 */
using ralveRen.Models;
using ralveRen.Views.Account;
using RestSharp;
using System;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class WithdrawViewModel : BaseViewModel
    {
        public User User { get; set; }
        public ApplyFor ApplyFor { get; set; }

        public decimal amount;
        public decimal Amount
        {
            get { return amount; }
            set
            {
                // Both bounds are inclusive. With Lines 100 and Balance 500, amounts of 100 and
                // 500 enable the button, while 99.99 and 500.01 disable it. The button stays
                // disabled while Rule is not loaded.
                if (Rule != null && value >= Rule.Lines && value <= Balance)
                {
                    // IsEnable is worked out from the incoming value and the current Rule and
                    // Balance before the amount is stored; later changes to Balance or Rule do not
                    // recompute it.
                    IsEnable = true;
                }
                else
                {
                    IsEnable = false;
                }
                SetProperty(ref amount, value);
            }
        }

        public decimal balance;
        public decimal Balance
        {
            get { return balance; }
            set
            {
                SetProperty(ref balance, value);
            }
        }

        public bool isEnable;
        public bool IsEnable
        {
            get { return isEnable; }
            set
            {
                SetProperty(ref isEnable, value);
            }
        }

        public Card card;
        public Card Card
        {
            get { return card; }
            set
            {
                SetProperty(ref card, value);
            }
        }

        public Rule Rule { get; set; }

        public Command WithDrawCommand { get; set; }
        public Command TypeAllCommand { get; set; }
        public Command AmountChange { get; set; }


        public WithdrawViewModel()
        {
            Title = "提现申请";
            IsEnable = false;
            // Properties must already hold userId, because a missing key throws out of the
            // constructor, which has no catch.
            string userId = Application.Current.Properties["userId"].ToString();

            // Runs before the user is loaded; if the call fails, Rule stays null and the submit
            // button cannot become enabled.
            GetWithdrawRule();

            // LoadUser has no try block, so a failing request or a bad body throws out of the
            // constructor; it must run before the check below, which reads User.
            LoadUser(userId);

            Random random = new Random();
            WithDrawCommand = new Command(async () => await ExecuteWithdrawCommandAsync());

            // A missing or unverified user gets a zero balance and no ApplyFor; TypeAllCommand
            // checks for that, while the submit and card steps need ApplyFor to be set.
            if (this.User == null || this.User.State != "已实名")
            {
                this.Balance = decimal.Zero;
                MessagingCenter.Send(new object(), "Hi", "请等待实名通过后再进行提现操作！");
            }
            else
            {
                // Code is the local time as month, day, hour, minute and second (ten digits),
                // followed by random.Next(99), a value from 0 to 98 appended without padding, so
                // codes have 11 or 12 characters.
                this.ApplyFor = new ApplyFor()
                {
                    Id = Guid.NewGuid(),
                    ApplyTime = DateTime.Now,
                    Avatar = User.Avatar,
                    UserId = User.Id,
                    RealName = User.RealName,
                    Code = DateTime.Now.ToString("MMddHHmmss") + random.Next(99),
                    Status = "待审核",
                    Reason = string.Empty
                };
            }
            // Fills in the whole balance; the Amount setter already sets IsEnable, and the same
            // range test runs again after it.
            TypeAllCommand = new Command(() =>
            {
                if (this.ApplyFor != null)
                    this.ApplyFor.Amount = Balance;
                Amount = Balance;

                if (Rule != null && Amount >= Rule.Lines && Amount <= Balance)
                {
                    IsEnable = true;
                }
                else
                {
                    IsEnable = false;
                }
            });
        }

        private void GetWithdrawRule()
        {
            //判断当前是否为繁忙状态，如果是则直接返回
            if (IsBusy)
            {
                return;
            }
            //如果不繁忙则进入数据访问
            IsBusy = true;
            try
            {
                // The fixed flag Withdraw picks the rule, and non-200 replies or exceptions leave
                // Rule null.
                string flag = "Withdraw";
                RestRequest request = new RestRequest("api/Rules/getByFlag/" + flag, Method.GET);
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Rule = JsonSerializer.Deserialize<Rule>(response.Content, options);
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                IsBusy = false;
            }
        }
        public void LoadUser(string userId)
        {
            RestRequest request = new RestRequest("api/Users/" + userId, Method.GET);

            // User is built from the raw Content with the shared options, and a non-200 reply
            // leaves User and Balance unchanged.
            var response = restClient.Execute<User>(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                User = JsonSerializer.Deserialize<User>(response.Content, options);
                Balance = User.Balance;
            }
        }

        public async Task ExecuteWithdrawCommandAsync()
        {
            //判断当前是否为繁忙状态，如果是则直接返回
            if (IsBusy)
            {
                return;
            }
            //如果不繁忙则进入数据访问
            IsBusy = true;
            try
            {
                // Rule must be loaded: with Rule null this line throws, the empty catch swallows
                // the exception, and nothing is shown.
                if (Amount >= Rule.Lines && Amount <= Balance)
                {
                    //发起提现申请
                    this.ApplyFor.Cost = (decimal)Math.Round((double)Amount * Rule.Rate, 2);

                    // The payout is the requested amount minus the fee, so 200 with a fee of 1.2
                    // sends 198.8.
                    this.ApplyFor.Amount = Amount - this.ApplyFor.Cost;

                    RestRequest request = new RestRequest("api/ApplyFors", Method.POST);
                    string json = JsonSerializer.Serialize(this.ApplyFor);
                    request.AddJsonBody(json);

                    IRestResponse response = restClient.Execute(request);

                    // Only 201 Created counts as success; any other status leaves Balance
                    // unchanged and shows no message.
                    if (response.StatusCode == HttpStatusCode.Created)
                    {
                        // The whole Amount, fee included, comes off the balance, so a balance of
                        // 500 becomes 300 for an Amount of 200.
                        Balance -= Amount;
                        await Application.Current.MainPage.Navigation.PushAsync(new ApplyListPage());
                        // The message is sent after the list page has been pushed.
                        MessagingCenter.Send(new object(), "Hi", "提现申请提交成功,本次提现服务费" + ApplyFor.Cost.ToString() + "元，请耐心等待打款！");

                    }
                }
                else
                {
                    MessagingCenter.Send(new object(), "Hi", "请输入正确的提现金额！");
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }
        public void LoadDefaultCard()
        {
            //判断当前是否为繁忙状态，如果是则直接返回
            if (IsBusy)
            {
                return;
            }
            //如果不繁忙则进入数据访问
            IsBusy = true;
            try
            {
                // Without a userId nothing is fetched, and Card stays as it was.
                if (Application.Current.Properties.ContainsKey("userId"))
                {
                    string userId = Application.Current.Properties["userId"].ToString();

                    RestRequest request = new RestRequest("api/Cards/getDefault/" + userId, Method.GET);
                    var response = restClient.Execute(request);
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        this.Card = JsonSerializer.Deserialize<Card>(response.Content, options);
                        // ApplyFor must exist here, so this step only completes for a verified
                        // user; otherwise Card is set, but the exception thrown here is swallowed.
                        ApplyFor.CardNo = Card.CardNo;
                        // Bank and branch are joined with no separator.
                        ApplyFor.BankName = Card.Bank + Card.Branch;
                    }
                    else if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Unlike the other messages, this one uses the view model as the sender
                        // and the name Tip, so its subscribers register for WithdrawViewModel
                        // senders.
                        MessagingCenter.Send(this, "Tip", "您还未绑定提现卡，是否现在前往绑定？");
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
