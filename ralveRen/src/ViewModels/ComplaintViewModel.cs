/*
 * Drives the complaint page for one schedule of the signed-in user. The constructor loads the
 * schedule from api/Schedules/Load and takes its Complaint, or creates a new pending one. From
 * that it sets Method (POST for a new complaint, PUT for an existing one) and IsVisual. LoadAlbum
 * then fetches the complaint's photos and, when IsVisual is set, appends a placeholder album whose
 * Link is the add-new image. RemovePhoto deletes a photo and restores the placeholder if it is
 * missing. SaveCommand sends the complaint with the method chosen at load time.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class ComplaintViewModel : BaseViewModel
    {
        public Complaint Complaint { get; set; }
        public Guid ScheduleId { get; set; }
        /// <summary>
        /// Set in LoadComplaint and read by ExecuteSave; any value other than PUT, including the
        /// default left by a failed load, makes ExecuteSave post a new complaint.
        /// </summary>
        public Method Method { get; set; }
        /// <summary>
        /// True for a new complaint or one whose Status is neither of the two values checked in
        /// LoadComplaint; it decides whether LoadAlbum appends the add-photo placeholder.
        /// </summary>
        public bool IsVisual { get; set; }

        public ObservableCollection<Album> albums;
        public ObservableCollection<Album> Albums
        {
            get { return albums; }
            set { SetProperty(ref albums, value); }
        }

        public Command SaveCommand { get; set; }
        public ComplaintViewModel(Guid id) {
            Title = "任务申诉";
            // Order matters: LoadAlbum reads Complaint.Id and IsVisual, which only LoadComplaint
            // sets.
            LoadComplaint(id);
            LoadAlbum();

            SaveCommand = new Command(()=> { ExecuteSave(); });
        }

        private void LoadAlbum() {
            try
            {
                // When LoadComplaint did not set Complaint, this line throws into the empty catch
                // and Albums stays null.
                RestRequest restRequest = new RestRequest($"api/Albums/getByHost/{Complaint.Id}", Method.GET);
                var restResponse = restClient.Execute(restRequest);
                if (restResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var _temp = JsonSerializer.Deserialize<ObservableCollection<Album>>(restResponse.Content, options);
                    if (IsVisual)
                    {
                        // The placeholder has an empty Id and is told apart from real photos only
                        // by its Link, which RemovePhoto also checks.
                        Album add = new Album()
                        {
                            Id = Guid.Empty,
                            Link = "/upload/images/addnew.png",
                            HostId = Guid.Empty,
                            Seo = "",
                            Extention = "png"
                        };
                        _temp.Add(add);
                    }
                    // Assigned after the placeholder is added, so the view receives the complete
                    // list in one change notification.
                    Albums = _temp;
                }
            }
            catch (Exception) {
            }

        }

        public void RemovePhoto(Album album) {
            if (IsBusy)
                return;
            IsBusy = true;
            try {
                // The photo is deleted on the server first; the local list changes only after a
                // 200 answer.
                RestRequest restRequest = new RestRequest($"api/Albums/{album.Id}", Method.DELETE);
                var restResponse = restClient.Execute(restRequest);
                if (restResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Albums.Remove(album);

                    Album add = new Album()
                    {
                        Id = Guid.Empty,
                        Link = "/upload/images/addnew.png",
                        HostId = Guid.Empty,
                        Seo = "",
                        Extention = "png"
                    };
                    // Scanning by Link keeps at most one placeholder: deleting the last real photo
                    // from a list without a placeholder adds one, while a list that already has it
                    // gets nothing new.
                    bool isadd = false;
                    foreach (Album photo in Albums)
                    {
                        if (photo.Link == "/upload/images/addnew.png")
                            isadd = true;
                    }
                    if (!isadd)
                        Albums.Add(add);
                    MessagingCenter.Send(new object(), "Hi", "删除成功！");
                }
                else
                    MessagingCenter.Send(new object(), "Hi", "删除失败！");
            }
            catch (Exception) {
            }
            finally {
                IsBusy = false;
            }
        }

        private void ExecuteSave() {
            // PUT targets the complaint's own id and expects 204 No Content; POST targets
            // ScheduleId and expects 201 Created.
            if (Method == Method.PUT)
            {
                RestRequest restRequest = new RestRequest($"api/Complaints/{Complaint.Id}", Method.PUT);
                string _temp = JsonSerializer.Serialize(Complaint);
                restRequest.AddJsonBody(_temp);
                var restResponse = restClient.Execute(restRequest);
                if (restResponse.StatusCode == System.Net.HttpStatusCode.NoContent)
                    MessagingCenter.Send(new object(), "Hi", "申诉更改成功！");
                else
                    MessagingCenter.Send(new object(), "Hi", "申诉更改失败！");
            }
            else
            {
                RestRequest restRequest = new RestRequest($"api/Complaints/{ScheduleId}", Method.POST);
                string _temp = JsonSerializer.Serialize(Complaint);
                restRequest.AddJsonBody(_temp);
                var restResponse = restClient.Execute(restRequest);
                if (restResponse.StatusCode == System.Net.HttpStatusCode.Created)
                    MessagingCenter.Send(new object(), "Hi", "申诉提交成功！");
                else
                    MessagingCenter.Send(new object(), "Hi", "申诉提交失败！");
            }
        }


        private void LoadComplaint(Guid id) {
            if (IsBusy)
                return;
            IsBusy = true;
            try {
                string artisanId = App.Current.Properties["userId"].ToString();
                // The schedule is looked up by the given id together with the current user's id
                // from app properties.
                RestRequest restRequest = new RestRequest($"api/Schedules/Load/{id}/{artisanId}", Method.GET);
                var restResponse = restClient.Execute(restRequest);
                if (restResponse.StatusCode == HttpStatusCode.OK)
                {
                    var _schedule = JsonSerializer.Deserialize<Schedule>(restResponse.Content, options);
                    ScheduleId = _schedule.Id;
                    Complaint = _schedule.Complaint;
                    // A schedule with no stored complaint gets a new one with a fresh Guid, the
                    // current time and the pending status, which ExecuteSave will POST.
                    if (Complaint == null)
                    {
                        Method = Method.POST;
                        IsVisual = true;
                        Complaint = new Complaint()
                        {
                            Id = Guid.NewGuid(),
                            ApplyTime = DateTime.Now,
                            Status = "待处理"
                        };
                    }
                    else
                    {
                        Method = Method.PUT;
                        if (Complaint.Status == "待处理" || Complaint.Status == "已完成")
                            IsVisual = false;
                        else
                            IsVisual = true;
                    }
                }
                else
                    MessagingCenter.Send(new object(), "Hi", "加载申诉内容失败！");
            }
            catch (Exception) {
            }
            finally {
                IsBusy = false;
            }
        }
    }
}
