/*
 * Lets a reviewer approve or reject one submitted task. The constructor sorts the task's steps,
 * sizes Height to them and enables both commands only when the task status is "待审核". Each command
 * posts its verdict to the audit endpoint and reports the result through MessagingCenter. The two
 * commands share IsBusy, so only one request runs at a time.
 */
using ralveRen.Models;
using ralveRen.Services;
using Xamarin.Forms;

namespace ralveRen.ViewModels.Tasks
{
    public class TaskAuditViewModel : BaseViewModel
    {
        public int height;

        public int Height
        {
            get => height;
            set { SetProperty(ref height, value); }
        }

        public SuperTask Task { get; set; }
        public bool isEnjoyEnabled;
        public bool isRefuseEnabled;

        /// <summary>
        /// The setter calls ChangeCanExecute so bound buttons re-check the command's predicate. It
        /// raises no PropertyChanged for the flag itself.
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

        public TaskAuditViewModel(SuperTask superTask)
        {
            Title = "任务审核";

            // The commands are created before the flags are set, because the flag setters call
            // ChangeCanExecute on them and would throw NullReferenceException while they are still
            // null.
            EnjoyCommand = new Command(() => ExecuteEnjoy(), () => IsEnjoyEnabled);
            RefuseCommand = new Command(() => ExecuteRefuse(), () => IsRefuseEnabled);

            //排序任务步骤--升序
            superTask.Steps.Sort();
            // The sort above works in place on the caller's list. List.Sort with the default
            // comparer needs Step to be comparable and otherwise throws InvalidOperationException.
            Task = superTask;
            // With no steps Height keeps its default of 0; otherwise it is 190 per step, so 4
            // steps give 760.
            if (Task.Steps.Count > 0)
            {
                Height = Task.Steps.Count * 190;
            }

            // The status is compared as an exact string; any other value disables both commands.
            if (superTask.Status == "待审核")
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

        /// <summary>
        /// Posts a false verdict, and only a 200 reply counts as success. The result goes out as a
        /// "Hi" message from a throwaway sender, while ExecuteEnjoy sends an "Ad" message with this
        /// view model as sender, so listeners must subscribe to both. Neither command disables
        /// itself afterwards.
        /// </summary>
        private void ExecuteRefuse()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                var request = new RestSharp.RestRequest($"api/SuperTasks/Audit/{Task.Id}/false", RestSharp.Method.POST);
                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "拒绝操作完成！");
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "拒绝操作失败！请确认任务状态为待审核或联系管理员处理。");
                }
            }
            catch (System.Exception)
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
                var request = new RestSharp.RestRequest($"api/SuperTasks/Audit/{Task.Id}/true", RestSharp.Method.POST);
                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    MessagingCenter.Send<TaskAuditViewModel, string>(this, "Ad", "任务审核成功！");
                }
                else
                {
                    MessagingCenter.Send<TaskAuditViewModel, string>(this, "Ad", "任务审核失败！");
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
