/*
 * Shows one complaint under arbitration with its screenshots and lets an auditor approve or reject
 * it with an opinion. The constructor creates both commands, loads the complaint by id, and only
 * then loads its albums, since the album route uses Complaint.Id. The loaded Status decides which
 * commands can run and whether IsVisual is on. Approve and reject post to the Complaints audit
 * route and report through "Ad" messages sent by this view model.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class AuditArbiteViewModel : BaseViewModel
    {
        public bool isVisual;
        /// <summary>
        /// True for every status except "已完成", so it can be on while both commands are off, since
        /// those need "待处理".
        /// </summary>
        public bool IsVisual
        {
            get => isVisual;
            set => SetProperty(ref isVisual, value);
        }

        /// <summary>
        /// A plain property without change notification; the audit methods read the opinion from it
        /// at call time.
        /// </summary>
        public Complaint Complaint { get; set; }

        public bool isEnjoyEnabled;
        public bool isRefuseEnabled;
        /// <summary>
        /// Setting this raises no PropertyChanged; it only asks EnjoyCommand to re-evaluate whether
        /// it can execute.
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

        public ObservableCollection<Album> albums;
        public ObservableCollection<Album> Albums
        {
            get => albums;
            set => SetProperty(ref albums, value);
        }

        public AuditArbiteViewModel(Guid id)
        {
            Title = "仲裁审核";

            // Commands are created before LoadArbitration because its flag setters call
            // ChangeCanExecute on them.
            EnjoyCommand = new Command(() => ExecuteEnjoy(), () => IsEnjoyEnabled);

            RefuseCommand = new Command(() => ExecuteRefuse(), () => IsRefuseEnabled);

            LoadArbitration(id);
            // Must follow LoadArbitration, because the album request reads Complaint.Id.
            LoadAlbum();
        }

        private void LoadAlbum()
        {
            // No IsBusy guard here; when called from the constructor, LoadArbitration's finally
            // block has already cleared the flag.
            try
            {
                RestRequest request = new RestRequest($"api/Albums/getByHost/{Complaint.Id}", Method.GET);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    ObservableCollection<Album> albums = JsonSerializer.Deserialize<ObservableCollection<Album>>(response.Content, options);

                    Albums = albums;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        void ExecuteRefuse()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest($"api/Complaints/Audit/{Complaint.Id}/false", Method.POST);
                // The opinion goes as a query-string parameter on the POST, with whatever
                // Complaint.Opinion holds when the command fires.
                request.AddParameter("opinion", Complaint.Opinion, ParameterType.QueryString);

                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Sent with this view model as sender, so only subscribers registered for
                    // AuditArbiteViewModel with a string argument receive it.
                    MessagingCenter.Send(this, "Ad", "拒绝操作完成！");
                }
                else
                {
                    MessagingCenter.Send(this, "Ad", "拒绝操作失败！请确认任务仲裁状态为待处理或联系管理员处理。");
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

        void ExecuteEnjoy()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // Same as the reject path except for the trailing true in the route and the
                // messages sent.
                RestRequest request = new RestRequest($"api/Complaints/Audit/{Complaint.Id}/true", Method.POST);
                request.AddParameter("opinion", Complaint.Opinion, ParameterType.QueryString);

                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    MessagingCenter.Send(this, "Ad", "仲裁申请审核成功！");
                }
                else
                {
                    MessagingCenter.Send(this, "Ad", "仲裁审核失败！");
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

        void LoadArbitration(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest($"api/Complaints/{id}", Method.GET);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Complaint = JsonSerializer.Deserialize<Complaint>(response.Content, options);
                    // Only "待处理" enables both commands; any other status disables them.
                    if (Complaint.Status == "待处理")
                    {
                        IsEnjoyEnabled = true;
                        IsRefuseEnabled = true;
                    }
                    else
                    {
                        IsEnjoyEnabled = false;
                        IsRefuseEnabled = false;
                    }

                    if (Complaint.Status != "已完成")
                    {
                        IsVisual = true;
                    }
                    else
                    {
                        IsVisual = false;
                    }
                }
                else
                {
                    // Uses the object/String "Hi" channel, unlike the "Ad" messages sent by the
                    // audit actions.
                    MessagingCenter.Send<object, String>(new object(), "Hi", "加载申诉内容失败！");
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
