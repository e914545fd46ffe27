/*
 * Drives the detail screen for one task, identified by Id: it loads the task and its photo album
 * over REST and turns the task's Status into per-button enable flags. The constructor only queues
 * LoadAlbum on the thread pool, and LoadTask has to be called separately; until it runs, Task is
 * null and every flag is false. Each action method has the same shape: it returns if IsBusy is
 * set, sets it, sends one POST or PUT through restClient, reports the result on MessagingCenter
 * and clears IsBusy in finally. Success text goes out under "Navb" with this view model as sender,
 * and failure text under "Hi" with a fresh object as sender.
 */
using ralveRen.Models;
using ralveRen.Views.Admin;
using ralveRen.Views.Payment;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Threading;
using Xamarin.Forms;


namespace ralveRen.ViewModels
{
    public class TaskDetailsViewModel : BaseViewModel
    {
        public int height;
        public SuperTask task;
        private bool isAuditEnabled;
        private bool isPaymentEnabled;
        private bool isSaveEnabled;
        private bool isPauseEnabled;
        private bool isPlayEnabled;
        private bool isRollEnabled;
        private bool isDeleteEnabled;

        public Guid Id { get; set; }
        public int Height { get => height; set => SetProperty(ref height, value); }
        public SuperTask Task { get => task; set => SetProperty(ref task, value); }
        /// <summary>
        /// Audit, Save and Delete are the only flags read by command canExecute predicates. Their
        /// setters call ChangeCanExecute so bound buttons query again, and they raise no
        /// property-changed notification. The other flags go through SetProperty and gate no
        /// command by themselves.
        /// </summary>
        public bool IsAuditEnabled { get => isAuditEnabled; set { isAuditEnabled = value; AuditCommand.ChangeCanExecute(); } }
        public Command AuditCommand { get; set; }
        public bool IsPaymentEnabled { get => isPaymentEnabled; set => SetProperty(ref isPaymentEnabled, value); }
        public Command PaymentCommand { get; set; }
        public bool IsSaveEnabled { get => isSaveEnabled; set { isSaveEnabled = value; SaveCommand.ChangeCanExecute(); } }
        public Command SaveCommand { get; set; }
        public bool IsPauseEnabled { get => isPauseEnabled; set => SetProperty(ref isPauseEnabled, value); }
        public Command PauseCommand { get; set; }
        public bool IsPlayEnabled { get => isPlayEnabled; set => SetProperty(ref isPlayEnabled, value); }
        public Command PlayCommand { get; set; }
        public bool IsRollEnabled { get => isRollEnabled; set => SetProperty(ref isRollEnabled, value); }
        public Command RollCommand { get; set; }
        public bool IsDeleteEnabled { get => isDeleteEnabled; set { isDeleteEnabled = value; DeleteCommand.ChangeCanExecute(); } }
        public Command DeleteCommand { get; private set; }
        /// <summary>
        /// Null until LoadAlbum succeeds. After that its last item is the placeholder tile whose
        /// Link is "addnew.png", and RemovePhoto keeps one such tile.
        /// </summary>
        public ObservableCollection<Album> albums;
        public ObservableCollection<Album> Albums { get => albums; set => SetProperty(ref albums, value); }

        public TaskDetailsViewModel(Guid id)
        {
            Title = "任务详情";
            Id = id;


            // Only these three commands get a canExecute predicate. Pause, Roll, Payment and Play
            // can always execute, so their flags only matter where a view binds them.
            AuditCommand = new Command(() => ExecuteAudit(), () => IsAuditEnabled);
            SaveCommand = new Command(() => ExecuteSave(), () => IsSaveEnabled);
            DeleteCommand = new Command(() => ExecuteDelete(), () => IsDeleteEnabled);
            PauseCommand = new Command(() => ExecutePause());
            RollCommand = new Command(() => ExecuteRollBack());
            PaymentCommand = new Command(() => ExecutePayment());
            PlayCommand = new Command(() => ExecutePlay());
            // The album load runs on a pool thread at the same time as whatever the caller does
            // next. The task itself is not fetched here.
            ThreadPool.QueueUserWorkItem(o => LoadAlbum());

        }

        /// <summary>
        /// Asks the server to resume the task, and only HTTP 200 counts as success. If the request
        /// throws, the empty catch sends no message and finally just clears IsBusy.
        /// </summary>
        void ExecutePlay()
        {
            // A second tap while this or any other guarded action (including RemovePhoto) is
            // running is dropped, not queued.
            if (IsBusy)
                return;

            IsBusy = true;
            #region 
            try
            {
                var queryrequest = new RestRequest($"api/SuperTasks/Play/{Id}", Method.POST);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {

                    MessagingCenter.Send(this, "Navb", "恢复接单操作成功！");
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "操作失败！");
                }


            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;

            }
            #endregion
        }

        /// <summary>
        /// Opens the credentials page for Task.Id, the id inside the loaded task rather than the
        /// constructor's Id. It has no IsBusy guard and runs only while IsAuditEnabled is true,
        /// which SwitchStatus sets for 展示中, 已暂停 and 已完成.
        /// </summary>
        void ExecuteAudit()
        {
            Application.Current.MainPage.Navigation.PushAsync(new CredentialsPage(Task.Id));
        }

        void ExecutePayment()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            #region 
            try
            {
                var queryrequest = new RestRequest($"api/SuperTasks/UptCode/{Id}", Method.POST);
                // Execute<string> deserializes the reply body into response.Data, which is passed
                // to PaymentPage along with Task.TotalFee. Any reply other than 200 does nothing
                // and sends no failure message.
                var response = restClient.Execute<string>(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {

                    // PushAsync is not awaited, so finally clears IsBusy before the page has
                    // finished appearing.
                    Application.Current.MainPage.Navigation.PushAsync(new PaymentPage("任务金支付", "Task", response.Data, Task.TotalFee));
                }
            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;

            }
            #endregion
        }

        /// <summary>
        /// Submits a refund request through the RollBack endpoint. SwitchStatus turns IsRollEnabled
        /// on only for 已暂停, but RollCommand has no predicate that reads it.
        /// </summary>
        void ExecuteRollBack()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            #region 
            try
            {
                var queryrequest = new RestRequest($"api/SuperTasks/RollBack/{Id}", Method.POST);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {

                    MessagingCenter.Send<TaskDetailsViewModel, string>(this, "Navb", "申请退款操作已提交！");

                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "申请退款操作失败！");
                }


            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;

            }
            #endregion
        }

        void ExecutePause()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            #region 
            try
            {
                // IsPauseEnabled is true only in the 展示中 state, and PauseCommand does not check
                // it.
                var queryrequest = new RestRequest($"api/SuperTasks/Pause/{Id}", Method.POST);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {

                    MessagingCenter.Send(this, "Navb", "暂停任务成功！");

                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "操作失败！");
                }


            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;

            }
            #endregion
        }

        /// <summary>
        /// Runs only while IsDeleteEnabled is true, which holds for 未支付, 未通过, 已完成 and 其他. The
        /// server call is a POST to a Delete path, not an HTTP DELETE as in RemovePhoto.
        /// </summary>
        void ExecuteDelete()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            #region 
            try
            {
                var queryrequest = new RestRequest($"api/SuperTasks/Delete/{Id}", Method.POST);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {

                    MessagingCenter.Send(this, "Navb", "删除成功！");

                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "操作失败！");
                }


            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;

            }
            #endregion
        }

        /// <summary>
        /// Fetches the task synchronously on the calling thread and leaves IsBusy alone, so it can
        /// overlap an action or LoadAlbum. On 200 it replaces Task, sizes the steps area and
        /// reapplies the flags. On any other status, or an exception, Task and the flags keep their
        /// previous values.
        /// </summary>
        public void LoadTask()
        {
            #region 
            try
            {


                var queryrequest = new RestRequest($"api/SuperTasks/{Id}", Method.GET);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {

                    Task = JsonSerializer.Deserialize<SuperTask>(response.Content, options);
                    // With no steps, Height keeps its earlier value (0 on the first load). With 3
                    // steps it becomes 3 * 180 = 540.
                    if (Task.Steps.Count > 0)
                    {
                        Height = Task.Steps.Count * 180;

                    }

                    // Must follow the assignment to Task, since the shown code sets the command
                    // flags only inside SwitchStatus.
                    SwitchStatus(Task.Status);
                }

            }
            catch (Exception)
            {


            }

            #endregion
        }

        /// <summary>
        /// Gated by IsSaveEnabled. Before sending, Status is reset: a task with a PayTime becomes
        /// 待审核 and one without becomes 未支付. The local Task keeps that Status even if the PUT fails,
        /// and the flags are not recomputed here.
        /// </summary>
        void ExecuteSave()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            #region 
            try
            {
                if (Task.PayTime.HasValue)
                {
                    Task.Status = "待审核";
                }
                else
                {
                    Task.Status = "未支付";
                }

                // The path uses Task.Id, not the constructor's Id. Success here is HTTP 204
                // NoContent, unlike the 200 that the POST actions expect.
                var queryrequest = new RestRequest($"api/SuperTasks/{Task.Id}", Method.PUT);
                var taskJson = JsonSerializer.Serialize(Task);
                queryrequest.AddJsonBody(taskJson);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.NoContent)
                {

                    MessagingCenter.Send(this, "Navb", "任务信息修改成功，请耐心等待审核！");

                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "任务信息提交失败！");
                }


            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;

            }
            #endregion
        }

        /// <summary>
        /// Deletes one photo on the server, then edits Albums in place instead of reloading it. It
        /// shares the IsBusy guard with the task actions, so it is ignored while one of them runs.
        /// </summary>
        public void RemovePhoto(Album album)
        {
            if (IsBusy)
                return;

            IsBusy = true;

            #region 
            try
            {
                var queryrequest = new RestRequest($"api/Albums/{album.Id}", Method.DELETE);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Albums.Remove(album);

                    var pickPhoto = new Album
                    {
                        Id = Guid.Empty,
                        Link = "addnew.png",
                        HostId = Guid.Empty,
                        Seo = "",
                        Extention = "png"
                    };

                    // had stays true only when no item's Link equals "addnew.png", and only then
                    // is the placeholder appended. For example, removing a from [a, b, add] leaves
                    // [b, add] and adds nothing, while removing a from [a, b] gives [b, add].
                    bool had = true;
                    foreach (var item in Albums)
                    {
                        if (item.Link == "addnew.png")
                        {
                            had = false;
                            break;
                        }
                    }
                    if (had)
                    {
                        Albums.Add(pickPhoto );
                    }
                    MessagingCenter.Send<object, string>(new object(), "Hi", "删除成功！");
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "删除失败！");
                }

            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;

            }
            #endregion
        }

        /// <summary>
        /// Runs on the pool thread queued by the constructor and ignores IsBusy. It builds the
        /// whole list locally and assigns Albums once, so bindings see a single change.
        /// </summary>
        private void LoadAlbum()
        {
            try
            {


                var queryrequest = new RestRequest($"api/Albums/getByHost/{Id}", Method.GET);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var albums = JsonSerializer.Deserialize<ObservableCollection<Album>>(response.Content, options);

                    foreach (var item in albums)
                    {
                        // Each server link gets a fixed host string in front. The placeholder is
                        // added after this loop, so its Link stays the bare "addnew.png" that
                        // RemovePhoto searches for.
                        item.Link = "https://images.example" + item.Link;
                    }

                    // The placeholder carries Guid.Empty for both Id and HostId.
                    var pickPhoto = new Album
                    {
                        Id = Guid.Empty,
                        Link = "addnew.png",
                        HostId = Guid.Empty,
                        Seo = "",
                        Extention = "png"
                    };

                    albums.Add(pickPhoto);
                    Albums = albums;
                }


            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// Maps each known Status string to the seven flags. A status not listed falls to default
        /// and leaves every flag as it was. 待审核 and 待退款 clear all seven, and 已暂停 is the only state
        /// that enables Play and Roll.
        /// </summary>
        private void SwitchStatus(string status)
        {
            switch (status)
            {
                case "未支付":
                    IsAuditEnabled = false;
                    IsPauseEnabled = false;
                    IsDeleteEnabled = true;
                    IsRollEnabled = false;
                    IsPaymentEnabled = true;
                    IsPlayEnabled = false;
                    IsSaveEnabled = true;
                    break;
                case "待审核":
                    IsAuditEnabled = false;
                    IsPauseEnabled = false;
                    IsDeleteEnabled = false;
                    IsRollEnabled = false;
                    IsPaymentEnabled = false;
                    IsPlayEnabled = false;
                    IsSaveEnabled = false;
                    break;
                case "未通过":
                    IsAuditEnabled = false;
                    IsPauseEnabled = false;
                    IsDeleteEnabled = true;
                    IsRollEnabled = false;
                    IsPaymentEnabled = false;
                    IsPlayEnabled = false;
                    IsSaveEnabled = true;
                    break;
                case "展示中":
                    IsAuditEnabled = true;
                    IsPauseEnabled = true;
                    IsDeleteEnabled = false;
                    IsRollEnabled = false;
                    IsPaymentEnabled = false;
                    IsPlayEnabled = false;
                    IsSaveEnabled = true;
                    break;
                case "已暂停":
                    IsAuditEnabled = true;
                    IsPauseEnabled = false;
                    IsDeleteEnabled = false;
                    IsRollEnabled = true;
                    IsPaymentEnabled = false;
                    IsPlayEnabled = true;
                    IsSaveEnabled = true;
                    break;
                case "已完成":
                    IsAuditEnabled = true;
                    IsPauseEnabled = false;
                    IsDeleteEnabled = true;
                    IsRollEnabled = false;
                    IsPaymentEnabled = false;
                    IsPlayEnabled = false;
                    IsSaveEnabled = false;
                    break;
                case "待退款":
                    IsAuditEnabled = false;
                    IsPauseEnabled = false;
                    IsDeleteEnabled = false;
                    IsRollEnabled = false;
                    IsPaymentEnabled = false;
                    IsPlayEnabled = false;
                    IsSaveEnabled = false;
                    break;
                case "其他":
                    IsAuditEnabled = false;
                    IsPauseEnabled = false;
                    IsDeleteEnabled = true;
                    IsRollEnabled = false;
                    IsPaymentEnabled = false;
                    IsPlayEnabled = false;
                    break;
                default:
                    break;
            }
        }
    }
}
