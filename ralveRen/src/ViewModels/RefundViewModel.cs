/*
 * Drives a refund review screen for one task. The constructor fetches the task by id, derives the
 * refund amount and a list height, and enables the approve and refuse commands only while the
 * task's status text equals the pending-refund value checked in LoadTasks. Each command posts a
 * true or false decision for that task and reports the outcome through MessagingCenter. The three
 * server calls share the IsBusy flag, so a call made while another one is running returns at once
 * without doing anything.
 */
using System;
using System.Text.Json;
using ralveRen.Models;
using Xamarin.Forms;
using RestSharp;
using System.Net;

namespace ralveRen.ViewModels
{
    public class RefundViewModel : BaseViewModel
    {
        /// <summary>
        /// Pixel height for the steps list, at 185 per step; it stays 0 when the task has no steps.
        /// </summary>
        public int height = 0;
        public int Height { get { return height; } set { SetProperty(ref height, value); } }
        /// <summary>
        /// Commission times Residue, set once when the task loads; for example, a commission of 2.5
        /// with 4 units left gives 10.
        /// </summary>
        public decimal RefundFee { get; set; }
        public SuperTask SuperTask { get; set; }

        public bool isEnjoyEnabled = false;
        /// <summary>
        /// The setter calls ChangeCanExecute so a bound button re-reads the flag; the
        /// null-conditional is needed because LoadTasks sets these flags before the commands are
        /// created.
        /// </summary>
        public bool IsEnjoyEnabled { get { return isEnjoyEnabled; } set { isEnjoyEnabled = value; EnjoyCommand?.ChangeCanExecute(); } }

        public bool isRefuseEnabled = false;
        public bool IsRefuseEnabled { get { return isRefuseEnabled; } set { isRefuseEnabled = value; RefuseCommand?.ChangeCanExecute(); } }

        public Command EnjoyCommand { get; set; }
        public Command RefuseCommand { get; set; }

        public RefundViewModel(Guid tid)
        {
            Title = "审核退款";
            // This runs before the commands are built, so the flags are already set when each
            // Command reads its canExecute delegate.
            LoadTasks(tid);
            EnjoyCommand = new Command(() => ExecuteEnjoy(), () => IsEnjoyEnabled);
            RefuseCommand = new Command(() => ExecuteRefuse(), () => IsRefuseEnabled);
        }

        private void LoadTasks(Guid tid)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest(string.Format("api/SuperTasks/{0}", tid), Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    SuperTask = JsonSerializer.Deserialize<SuperTask>(response.Content, options);
                    // Residue is the count still outstanding, so the refund covers only the units
                    // left.
                    RefundFee = SuperTask.Commission * SuperTask.Residue;
                    if (SuperTask.Steps.Count > 0)
                    {
                        // With 3 steps this gives 555.
                        Height = SuperTask.Steps.Count * 185;
                    }
                    // Both decisions are allowed only in this one status; any other status
                    // disables both buttons.
                    if (SuperTask.Status == "待退款")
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
            }
            catch (Exception)
            {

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
                // The trailing false in the route marks a refusal; ExecuteEnjoy posts the same
                // route with true.
                RestRequest request = new RestRequest(string.Format("api/SuperTasks/Refund/{0}/false", SuperTask.Id), Method.POST);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // On success the message goes to "Navb" subscribers with this view model as
                    // sender, while a failure goes to "Hi" with a plain object as sender.
                    MessagingCenter.Send(this, "Navb", "拒绝退款操作成功！任务将返回已暂停状态！");
                }
                else
                {
                    MessagingCenter.Send(new Object(), "Hi", "拒绝退款操作失败！请确认任务状态为待退款或联系管理员处理。");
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

        private void ExecuteEnjoy()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest(string.Format("api/SuperTasks/Refund/{0}/true", SuperTask.Id), Method.POST);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    MessagingCenter.Send(this, "Navb", "退款操作成功！");
                }
                else
                {
                    // Unlike ExecuteRefuse, a failure here is also sent on "Navb" with this view
                    // model as sender, so subscribers get both outcomes on the same channel.
                    MessagingCenter.Send(this, "Navb", "任务操作失败！");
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
