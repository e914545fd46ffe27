/*
 * Shows one withdrawal application and lets an auditor approve it, reject it, or check its amount
 * against the server. The constructor builds the three commands first, then loads the application
 * by id, and the loaded ApplyFor.Status decides whether approve and reject can run. Approve and
 * reject report through "Ad" messages sent by this view model. Verify and load report through "Hi"
 * messages sent by a bare object. All four methods share IsBusy, so an action started during
 * another is dropped.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Diagnostics;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class ApplyAuditViewModel : BaseViewModel
    {
        public ApplyFor ApplyFor { get; set; }

        public bool isEnjoyEnabled;
        public bool isRefuseEnabled;

        /// <summary>
        /// The setter raises no PropertyChanged; it only tells EnjoyCommand to re-query its
        /// CanExecute, which is what enables or disables the approve button.
        /// </summary>
        public bool IsEnjoyEnabled
        {
            get => isEnjoyEnabled;
            set
            {
                isEnjoyEnabled = value;
                EnjoyCommand.ChangeCanExecute();
            }
        }

        public bool IsRefuseEnabled
        {
            get => isRefuseEnabled;
            set
            {
                isRefuseEnabled = value;
                RefuseCommand.ChangeCanExecute();
            }
        }

        public Command EnjoyCommand { get; set; }
        public Command RefuseCommand { get; set; }
        /// <summary>
        /// Has no CanExecute predicate, so verification stays available whatever the status.
        /// </summary>
        public Command VeryfyCommand { get; set; }


        public ApplyAuditViewModel(Guid aid) : base()
        {
            Title = "提现审核";

            // The commands must exist before LoadApplyFor runs, because setting IsEnjoyEnabled or
            // IsRefuseEnabled calls ChangeCanExecute on them.
            EnjoyCommand = new Command(() => ExecuteEnjoy(), () => IsEnjoyEnabled);

            RefuseCommand = new Command(() => ExecuteRefuse(), () => IsRefuseEnabled);

            VeryfyCommand = new Command(() => ExecuteVerify());

            LoadApplyFor(aid);
        }

        private void ExecuteVerify()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                string unionId = ApplyFor.UserId.ToString();
                RestRequest request = new RestRequest($"api/ApplyFors/Verify/{unionId}", Method.POST);
                // Execute<bool> deserializes the body through RestSharp; the shared options are
                // not passed here.
                IRestResponse<bool> response = restClient.Execute<bool>(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    if (response.Data)
                    {
                        MessagingCenter.Send<object, String>(new object(), "Hi", "验证金额正确！");
                    }
                    else
                    {
                        MessagingCenter.Send<object, String>(new object(), "Hi", "验证金额不正确！异常提现数据。");
                    }
                }
                else
                {
                    MessagingCenter.Send<object, String>(new object(), "Hi", "验证操作失败！");
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void ExecuteRefuse()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest($"api/ApplyFors/Audit/{ApplyFor.Id}/false", Method.POST);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Sent with this view model as sender, so a subscriber must register with
                    // ApplyAuditViewModel as the sender type to receive it.
                    MessagingCenter.Send(this, "Ad", "拒绝操作完成！");
                }
                else
                {
                    MessagingCenter.Send(this, "Ad", "拒绝操作失败！请确认提现申请状态为待处理或联系管理员处理。");
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void ExecuteEnjoy()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // The trailing true or false in the route is the only request difference between
                // approving and rejecting.
                RestRequest request = new RestRequest($"api/ApplyFors/Audit/{ApplyFor.Id}/true", Method.POST);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    MessagingCenter.Send(this, "Ad", "提现审核成功！");
                }
                else
                {
                    MessagingCenter.Send(this, "Ad", "复现审核失败！");
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        void LoadApplyFor(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest($"api/ApplyFors/{id}", Method.GET);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    ApplyFor = JsonSerializer.Deserialize<ApplyFor>(response.Content, options);
                    // Only the exact string "待审核" enables both commands; any other status disables
                    // them.
                    if (ApplyFor.Status == "待审核")
                    {
                        IsEnjoyEnabled = true;
                        IsRefuseEnabled = true;
                    }
                    else
                    {
                        IsEnjoyEnabled = false;
                        IsRefuseEnabled = false;
                    }
                }
                else
                {
                    // Sent on the object/String "Hi" channel, unlike the "Ad" messages from
                    // approve and reject, so it reaches a different subscription.
                    MessagingCenter.Send<object, String>(new object(), "Hi", "加载提现信息失败！");
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
