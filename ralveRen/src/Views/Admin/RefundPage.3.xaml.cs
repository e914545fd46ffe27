/*
 * Lists refund requests still waiting for verification and lets an admin approve or refuse each
 * one. AsyncExecute fetches every request from the server, shifts each creation time by the
 * helper's deviation, keeps State "0" and binds the result to refundList. Accept, run from a row's
 * menu item, shows the customer's reason and asks for an action and confirmation. It then sends a
 * Refund update and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using RestSharp;
using Xamarin.Forms;
using System.Text.Json;
using ralveRen.Models;

namespace ralveRen.Views.Admin
{
    public partial class RefundPage : ContentPage
    {
        public ICommand ImageClickedCommand { get; private set; }
        /// <summary>
        /// Set while Accept's dialogs are open so a second tap returns at once; cleared after the
        /// reload call.
        /// </summary>
        bool checking;

        /// <summary>
        /// Accept acts on each entry's position in this list, so the order must not change.
        /// </summary>
        private List<string> Option = new List<string>()
        {
            "Waiting verification",//0 待审核
            "Approve the refund",//1 通过
            "Refuse refund",//2 remark拒绝退款
        };

        public RefundPage()
        {
            InitializeComponent();
            LoadRefund();
            this.Title = "Refund Application";
            HttpHelper help = new HttpHelper();
            help.UpdateServiceTime(help);
            // The bound parameter is passed unchanged to a new ImageViewer pushed onto the main
            // page's navigation stack.
            ImageClickedCommand = new Command<string>(async (param) =>
            {
                string image;

                image = param;

                await App.Current.MainPage.Navigation.PushAsync(new Views.DetailPages.ImageViewer(image));
            });
        }

        private void LoadRefund()
        {
            AsyncExecute();
        }

        public async Task AsyncExecute()
        {
            HttpHelper help = new HttpHelper();

            var client = new RestClient(help.NetWorkaddress + "Fasterrefund/GetNewRefund");
            client.Timeout = -1;
            var rand = await help.SendAsync(client);
            string rada = rand.Content;
            RootResults result;
            // A parse failure or a null data list lands in the catch and leaves an empty
            // RootResults, whose data the null-conditional below tolerates.
            try
            {
                result = System.Text.Json.JsonSerializer.Deserialize<RootResults>(rada);
                // timevalue is Createtime plus NowDeviation.
                result.data.ForEach(p => p.timevalue = p.Createtime + help.NowDeviation);
            }
            catch (Exception)
            {
                result = new RootResults();
            }

            // Only State "0", the waiting entry in Option, is shown.
            var pending = result.data?.Where(p => p.State.Equals("0")).ToList();
            refundList.ItemsSource = pending;
            if (pending == null || pending.Count == 0)
            {
                await DisplayAlert("No New Refund!", "There is no request for refunds at the moment.", "OK");
            }
        }

        private async void Refresh_Clicked(object sender, EventArgs e)
        {
            await AsyncExecute();
        }

        async void Accept(object sender, EventArgs e)
        {
            if (!checking)
                checking = true;
            else
                return;
            // The menu item's BindingContext is the row's RefundJson.
            var result = ((MenuItem)sender).BindingContext as RefundJson;
            // This sheet only displays the reason, and its result is ignored.
            await DisplayActionSheet("Customer's reason for refund", "O", null, result.Content);
            string res = null;
            res = await DisplayActionSheet("Please Choose Action", "Cancel", null, Option.ToArray());
            // Cancel or a dismissed sheet gives text outside Option, so nothing is sent but the
            // list still reloads.
            if (Option.Contains(res))
            {
                int index = Option.IndexOf(res);
                // Index 0 leaves the request pending and sends nothing; index 1 sends state "1" with
                // the chosen option text as the remark; only index 2 asks for a refusal remark and
                // sends state "2".
                if (index == 1)
                {
                    bool answer = await DisplayAlert("Question", "Are you sure?", "Yes", "No");
                    if (answer)
                    {
                        HttpRequest _httpRequest = new HttpRequest();
                        // Approval pairs State "1" with Paystatus "2".
                        _httpRequest.UpdateRefund(new Refund { Paystatus = "2", State = "1", Remarks = res, OuterTradeCode = result.Outstadecode });
                    }
                }
                else if (index == 2)
                {
                    res = null;
                    res = await DisplayActionSheet("Please Choose Remarks", "Cancel", null, Employee.WndToList(false));
                    // The remark counts only if it appears in WndToList(true).
                    if (Employee.WndToList(true).Contains(res))
                    {
                        bool answer = await DisplayAlert("Question", "Are you sure?", "Yes", "No");
                        if (answer)
                        {
                            HttpRequest _httpRequest = new HttpRequest();
                            // Refusal pairs State "2" with Paystatus "0" and the chosen remark.
                            _httpRequest.UpdateRefund(new Refund { Paystatus = "0", State = "2", Remarks = res, OuterTradeCode = result.Outstadecode });
                        }
                    }
                }
            }
            // Reloads so handled requests drop out of the pending list.
            AsyncExecute();
            checking = false;
        }
    }
}
