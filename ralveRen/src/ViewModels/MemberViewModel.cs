/*
 * Reviews one user's real-name verification: the constructor loads the user by id synchronously
 * and, from its State, decides which of EnjoyCommand, which posts true, and RefuseCommand, which
 * posts false, may run. Both commands post to the same audit endpoint, differing only in that
 * trailing value. The two enable flags raise no change notification of their own; their setters
 * call ChangeCanExecute instead, so the bound commands re-query their CanExecute.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Net;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class MemberViewModel:BaseViewModel
    {
        public User User { get; set; }        
        private bool isEnjoyEnabled;
        public bool IsEnjoyEnabled
        {
            get { return isEnjoyEnabled; }
            set
            {
                isEnjoyEnabled = value;
                EnjoyCommand.ChangeCanExecute();
            }
        }
        private bool isRefuseEnabled;
        public bool IsRefuseEnabled
        {
            get { return isRefuseEnabled; }
            set
            {
                isRefuseEnabled = value;
                RefuseCommand.ChangeCanExecute();
            }
        }
        public Command EnjoyCommand { get; set; }
        public Command RefuseCommand { get; set; }

        public MemberViewModel(Guid userId)
        {
            Title = "实名认证";
            // The commands must exist before LoadMembers runs, because the flag setters call
            // ChangeCanExecute on them.
            EnjoyCommand = new Command(() => ExecuteEnjoy(), () => IsEnjoyEnabled);
            RefuseCommand = new Command(() => ExecuteRefuse(), () => IsRefuseEnabled);
            LoadMembers(userId);
        }

        private void ExecuteRefuse()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                // User.Id is read here, so this relies on a successful load; otherwise the
                // command's CanExecute is false and it cannot be invoked.
                var request = new RestRequest($"api/Users/Audit/{User.Id}/false",Method.POST);
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    MessagingCenter.Send(new object(), "Hi", $"拒绝操作完成！");
                }
                else
                {
                    MessagingCenter.Send(new object(), "Hi", $"拒绝操作失败！");
                }

            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }
        private void ExecuteEnjoy()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var request = new RestRequest($"api/Users/Audit/{User.Id}/true", Method.POST);
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Unlike the refuse path, the outcome goes out under "Ad" with this view model
                    // as sender, so only subscribers for MemberViewModel receive it.
                    MessagingCenter.Send(this, "Ad", $"实名审核成功！");
                }
                else
                {
                    MessagingCenter.Send(this, "Ad", $"实名审核失败！");
                }

            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }

        private void LoadMembers(Guid userId)
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var request = new RestRequest($"api/Users/{userId}");
                var response = restClient.Execute<User>(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    User = response.Data;
                    // 未实名 disables both commands, 待审核 enables both, and 已实名 enables only
                    // RefuseCommand. Any other State, or a failed load, leaves both flags false,
                    // so neither command can run against a null User.
                    switch (User.State)
                    {
                        case "未实名":
                            IsEnjoyEnabled = false;
                            IsRefuseEnabled = false;
                            break;
                        case "待审核":
                            IsEnjoyEnabled = true;
                            IsRefuseEnabled = true;
                            break;
                        case "已实名":
                            IsEnjoyEnabled = false;
                            IsRefuseEnabled = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }

        }
    }

}
