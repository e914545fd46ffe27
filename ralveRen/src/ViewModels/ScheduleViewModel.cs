/*
 * Loads one task from the REST API and exposes it with its attachments, a live countdown and the
 * current user's take and submit status, along with take, submit and drop actions. The constructor
 * fetches the task synchronously, then creates the commands and fetches albums on a thread-pool
 * thread. That album fetch reads Task, so it relies on LoadTask having set it. InitStatus assigns
 * IsApplyEnabled and IsDropEnabled, whose setters re-query the commands, so it has to run after
 * construction. Outcomes reach the page as MessagingCenter messages ("Hi", "Nav", "Login", "Re",
 * "Drop") rather than as return values.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using RestSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using ralveRen.Models;
using ralveRen.Views.Tasks;

namespace ralveRen.ViewModels
{
    public class ScheduleViewModel : BaseViewModel
    {
        /// <summary>
        /// 任务对象
        /// </summary>
        public SuperTask Task { get; set; }

        /// <summary>
        /// LoadTask sets this to 180 per task step; it stays 0 when the task has no steps.
        /// </summary>
        public int height;
        public int Height
        {
            get => height;
            set {
                SetProperty(ref height, value);
            }
        }    
        
        /// <summary>
        /// 是否显示地图
        /// </summary>
        public bool mapVisual;
        /// <summary>
        /// LoadTask sets this true only when the loaded task has both a Pickuper and a Recipienter.
        /// </summary>
        public bool MapVisual
        {
            get => mapVisual;
            set {
                SetProperty(ref mapVisual, value);
            }
        }

        /// <summary>
        /// 提交按钮可用
        /// </summary>
        private bool isApplyEnabled;
        /// <summary>
        /// The setter skips SetProperty but calls ChangeCanExecute, so the submit button re-reads
        /// the flag; assigning it before ApplyCommand exists would throw, which is why it is set in
        /// InitStatus and not during construction.
        /// </summary>
        public bool IsApplyEnabled
        {
            get => isApplyEnabled;
            set
            {
                isApplyEnabled = value;
                ApplyCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// 放弃按钮可用
        /// </summary>
        private bool isDropEnabled;
        public bool IsDropEnabled
        {
            get => isDropEnabled;
            set
            {
                isDropEnabled = value;
                GiveUpCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// 剩余时间
        /// </summary>
        public TimeSpan delay;
        /// <summary>
        /// SubFunc recomputes this every second as OverTime minus the current clock; it reaches
        /// zero or below once the deadline passes.
        /// </summary>
        public TimeSpan Delay
        {
            get => delay;
            set { SetProperty(ref delay, value); }
        }

        /// <summary>
        /// 相册
        /// </summary>
        public ObservableCollection<Album> albums;
        public ObservableCollection<Album> Albums
        {
            get => albums;
            set
            {
                SetProperty(ref albums, value);
            }
        }

        /// <summary>
        /// 接手任务按钮
        /// </summary>
        public Command TakeCommand { get; set; }
        
        /// <summary>
        /// 提交任务按钮
        /// </summary>
        public Command ApplyCommand { get; set; }

        /// <summary>
        /// 放弃任务按钮
        /// </summary>
        public Command GiveUpCommand { get; set; }

        /// <summary>
        /// 接手状态
        /// </summary>
        public TakeStatus takeStatus;
        /// <summary>
        /// Filled from the server by InitStatus; it stays null until that call succeeds.
        /// </summary>
        public TakeStatus TakeStatus
        {
            get => takeStatus;
            set
            {
                SetProperty(ref takeStatus, value);
            }
        }

        /// <summary>
        /// 设备当前实际时间
        /// </summary>
        public DateTime NowDate { get; set; }

        public ScheduleViewModel(Guid id)
        {
            Title = "任务详情";

            /// 取设备实际当前时间，以免手机更改时间带来的误差
            NowDate = DateTime.Now;

            // Runs synchronously on the calling thread, so construction waits for this HTTP call,
            // and the commands below are created only after it.
            LoadTask(id);

            ApplyCommand = new Command(() => ExecuteApply(), () => {
                return IsApplyEnabled;
            });
            // The can-execute check reads the backing field directly, which matches IsDropEnabled
            // because that setter only stores the field.
            GiveUpCommand = new Command(() => ExecuteDrop(),() => {
                return isDropEnabled;
            });
            TakeCommand = new Command(() => TakeTask());

            /// 加载附加项目到集合 > Views 自动更新
            ThreadPool.QueueUserWorkItem((object o) =>
            {
                // Runs off the UI thread; if LoadTask failed, Task is null and LoadAlbum's catch
                // swallows the resulting exception, leaving Albums null.
                LoadAlbum();
            });
        }

        /// <summary>
        /// 任务执行进入
        /// </summary>
        private void ExecuteDrop()
        {
            // Performs no request itself and only announces "Drop" with an empty payload; the
            // server call lives in GiveUpSchedule.
            MessagingCenter.Send<ScheduleViewModel, string>(this, "Drop", "");
        }

        /// <summary>
        /// 接手任务执行页面
        /// </summary>
        private void ExecuteApply()
        {
            // Opens ComplaintPage for the loaded task; the returned navigation task is not
            // awaited.
            Application.Current.MainPage.Navigation.PushAsync(new ComplaintPage(Task.Id));
        }

        /// <summary>
        /// Asks the server whether the current user can take or submit this task; without a stored
        /// userId it only asks the page to offer login.
        /// </summary>
        internal void InitStatus(Guid id)
        {
            ///处理登录
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                var userId = Application.Current.Properties["userId"].ToString();
                var request = new RestRequest($"api/Schedules/getStatus/{id}/{userId}");
                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    TakeStatus = System.Text.Json.JsonSerializer.Deserialize<TakeStatus>(response.Content, options);
                    // Submitting is offered only once the task can no longer be taken, that is
                    // when CanTake is false; dropping follows CanSubmit directly.
                    IsApplyEnabled = !TakeStatus.CanTake;
                    IsDropEnabled = TakeStatus.CanSubmit;
                }
                else
                {
                    // Sent with a fresh object as sender, so only subscribers registered for
                    // sender type object receive it.
                    MessagingCenter.Send(new object(), "Hi", "任务接手状态查询失败！");
                }
            }
            else
            {
                MessagingCenter.Send(this, "Login", "您还未登录，是否立即前往登录？");
            }
        }

        /// <summary>
        /// 载入附件
        /// </summary>
        private void LoadAlbum()
        {
            try
            {
                // Any failure, including a null Task or bad JSON, is swallowed, and a non-OK
                // status also leaves Albums unchanged.
                var request = new RestRequest($"api/Albums/getByHost/{Task.Id}");
                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    Albums = System.Text.Json.JsonSerializer.Deserialize<ObservableCollection<Album>>(response.Content, options);
            }
            catch (Exception)
            {
            }
        }

        private void TakeTask()
        {
            // IsBusy blocks re-entry from repeated taps; the finally block clears it on every exit
            // path, including the return from the catch.
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                if (Application.Current.Properties.ContainsKey("userId"))
                {
                    // "level" is read without a ContainsKey check; a missing key throws and lands
                    // in the catch, which returns without any message.
                    var level = Application.Current.Properties["level"].ToString();
                    // Local checks before any request: places remaining, the task's level equal to
                    // the stored level, and the deadline still ahead. For example, Residue 0 fails
                    // even when the level and time match.
                    if (Task.Residue > 0 && Task.Level == level && Task.OverTime > DateTime.Now)
                    {
                        var UserId = Application.Current.Properties["userId"].ToString();
                        // The server-side check runs before the POST; a false result shows the
                        // retry message instead of attempting to take the task.
                        if (VerifyTasking(Task.Id,UserId))
                        {
                            var request = new RestRequest($"api/SuperTasks/Take/{Task.Id}/{UserId}", Method.POST);
                            var response = restClient.Execute(request);
                            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                                // "Nav" with this view model as sender tells the page the task was
                                // taken.
                                MessagingCenter.Send(this, "Nav", "任务已接手至任务中心，请严格按照要求完成任务！");
                            }
                            else
                            {
                                MessagingCenter.Send(new object(), "Hi", "接手任务失败！请联系管理员或检查是否满足接任务条件。");
                            }
                        }
                        else
                            MessagingCenter.Send(new object(), "Hi", "接手任务失败！请返回尝重新进入并抢任务。");
                    }
                    else
                        MessagingCenter.Send(new object(), "Hi", "你暂时不符合接任务的条件或任务不可接！");
                }
                else
                {
                    MessagingCenter.Send(this, "Re", "您还未登录，请先登录并实名后后再接手任务！");
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        internal void GiveUpSchedule()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // userId is read without a ContainsKey check, so a missing key throws and the
                // catch returns silently. The response body is read as a bool: true means dropped,
                // false means the current state forbids it.
                var UserId = Application.Current.Properties["userId"].ToString();
                var request = new RestRequest($"api/Schedules/Drop/{Task.Id}/{UserId}", Method.POST);
                var response = restClient.Execute<bool>(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    if (response.Data)
                    {
                        MessagingCenter.Send(this, "Nav", "任务已取消！");
                    }
                    else
                    {
                        MessagingCenter.Send(new object(), "Hi", "任务当前状态不可取消！");
                    }
                }
                else
                {
                    MessagingCenter.Send(new object(), "Hi", "任务取消失败！");
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
               

       
        /// <summary>
        /// 准备接任务之前的检验
        /// </summary>
        /// <param name="tskid"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool VerifyTasking(Guid tskid, string userId)
        {
            // Returns true only for an OK status whose body reads as true; any other status, or a
            // false body, yields false.
            var request = new RestRequest($"api/SuperTasks/verifyTask/{tskid}/{userId}", Method.GET);
            var response = restClient.Execute<bool>(request);
            return (response.StatusCode == System.Net.HttpStatusCode.OK && response.Data);
        }

        /// <summary>
        /// 载入任务信息
        /// </summary>
        /// <param name="id"></param>
        public void LoadTask(Guid id)
        {
            try
            {
                // On a non-OK status nothing is set and no timer starts; any exception is
                // swallowed, leaving Task null.
                var request = new RestRequest($"api/SuperTasks/{id}");
                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Task = System.Text.Json.JsonSerializer.Deserialize<SuperTask>(response.Content, options);
                    if (Task.Pickuper != null && Task.Recipienter != null)
                        MapVisual = true;
                    // For example, 3 steps give Height 540; with no steps Height keeps its
                    // previous value.
                    if (Task.Steps.Count>0)
                        Height = Task.Steps.Count * 180;
                    var temp = Task.OverTime;

                    /// 定时器
                    Device.StartTimer(TimeSpan.FromSeconds(1), SubFunc);
                }
            }
            catch (Exception)
            {
                    return;
            }
        }

        /// <summary>
        /// 剩余时间
        /// </summary>
        /// <returns></returns>
        private bool SubFunc()
        {

            // Both DateTime values become TimeSpans of their ticks, so the subtraction gives the
            // time left: OverTime 10:00:00 and now 09:59:30 give a Delay of 00:00:30.
            var overTicks = new TimeSpan(Task.OverTime.Ticks);
            var nowTicks = new TimeSpan(DateTime.Now.Ticks);
            Delay = overTicks.Subtract(nowTicks);
            // Returning true keeps Device.StartTimer firing every second; the first tick with no
            // time left returns false and stops the timer, leaving Delay at zero or below.
            if (Delay.TotalSeconds > 0)
                return true;
            else
                return false;
            
        }
    }
    /// <summary>
    /// Deserialized from the getStatus response; InitStatus uses CanTake and CanSubmit to enable
    /// the submit and drop buttons.
    /// </summary>
    public class TakeStatus
    {
        public bool CanTake { get; set; }
        public bool CanSubmit { get; set; }
    }
}
