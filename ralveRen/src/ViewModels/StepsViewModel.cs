/*
 * Builds the list of steps for a task draft and submits it. The constructor restores the draft
 * SuperTask from the "stepTask" application property and starts an empty Current step whose Albums
 * holds only an add-new placeholder photo. NewCommand moves Current into Steps, grows Height and
 * starts the next numbered step with a fresh placeholder. RemovePhoto deletes an uploaded photo on
 * the server and makes sure a placeholder is still there. NextCommand attaches the committed steps
 * to Task, posts the task, clears the stored draft on success and opens the payment page.
 */
using ralveRen.Models;
using ralveRen.Services;
using ralveRen.ViewModels.Tasks;
using ralveRen.Views.Payment;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class StepsViewModel : BaseViewModel
    {
        public ObservableCollection<Step> steps;

        public SuperTask Task { get; set; }

        public ObservableCollection<Step> Steps
        {
            get => steps;
            set { SetProperty(ref steps, value); }
        }

        public Step current;

        public Step Current
        {
            get => current;
            set { SetProperty(ref current, value); }
        }

        public ObservableCollection<Photo> albums;

        public ObservableCollection<Photo> Albums
        {
            get => albums;
            set { SetProperty(ref albums, value); }
        }
        public Command NextCommand { get; set; }
        public Command NewCommand { get; set; }
        public int height;
        /// <summary>
        /// Height follows the committed steps. It starts at 100, then ExecuteNew sets it to 180 per
        /// step, so 3 steps give 540.
        /// </summary>
        public int Height
        {
            get => height;
            set { SetProperty(ref height, value); }
        }

        /// <summary>
        /// The constructor stores its argument here, and nothing in this class reads it.
        /// </summary>
        public bool Visaible { get; set; }

        public StepsViewModel(bool visual)
        {
            Title = "发布任务";
            Visaible = visual;
            Height = 100;
            // The draft task is read only when the "stepTask" key exists; otherwise Task stays
            // null unless it is set through its public setter.
            if (Application.Current.Properties.ContainsKey("stepTask"))
            {
                Task = System.Text.Json.JsonSerializer.Deserialize<SuperTask>(Application.Current.Properties["stepTask"].ToString());
            }

            Steps = new ObservableCollection<Step>();
            Current = new Step()
            {
                Id = Guid.NewGuid(),
                SearNo = 1,
            };

            // The placeholder has Guid.Empty as its Id and is tied to the step being edited
            // through HostId. RemovePhoto recognises it by its Link alone.
            var newPhoto = new Photo()
            {
                Id = Guid.Empty,
                Code = 100,
                Link = "/upload/images/addnew.png",
                HostId = Current.Id,
            };
            Albums = new ObservableCollection<Photo>()
            {
                newPhoto,
            };
            NewCommand = new Command(() => ExecuteNew());
            NextCommand = new Command(() => ExecuteNext());
        }

        private void ExecuteNew()
        {
            // A step is committed only when both Name and Describe are non-empty. Otherwise the
            // user gets a "Hi" message and Current is left as it was.
            if (!string.IsNullOrEmpty(Current.Name)&&!string.IsNullOrEmpty(Current.Describe))
            {
                // Drops the last album entry before the list is handed to the step. The
                // placeholder starts as the only item and RemovePhoto re-adds it at the end, so
                // this normally keeps it out of the committed step.
                Albums.RemoveAt(Albums.Count - 1);
                // The step takes this same collection instance. Albums is then replaced with a new
                // collection, so later photo edits do not reach the committed step.
                Current.Albums = Albums;
                Steps.Add(Current);
                Height = Steps.Count * 180;
                // Numbering continues from the committed step: after step 2 the new Current gets
                // SearNo 3. The field current still refers to the committed step here, because
                // Current is replaced only on the next line.
                var sNo = current.SearNo + 1;
                Current = new Step()
                {
                    Id = Guid.NewGuid(),
                    SearNo = sNo,
                };

                var newPhoto = new Photo()
                {
                    Id = Guid.Empty,
                    Link = "/upload/images/addnew.png",
                    HostId = Current.Id,
                    Code = 100,
                };
                Albums = new ObservableCollection<Photo>()
                {
                    newPhoto,
                };
            }
            else
            {
                MessagingCenter.Send<object, string>(new object(), "Hi", "请填写步骤名和描述！");
            }
        }

        /// <summary>
        /// Deletes a photo on the server by its url-encoded Link and removes it locally only on a
        /// 200 reply. The album is then scanned for the placeholder Link, and a new placeholder is
        /// appended if none is left, so the user can add another photo. Exceptions end the call
        /// without a message, and IsBusy is reset in finally.
        /// </summary>
        public void RemovePhoto(Photo album)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                var requestPhoto = new RestSharp.RestRequest($"api/Photos/remove/{System.Web.HttpUtility.UrlEncode(album.Link)}", RestSharp.Method.POST);

                var responsePhoto = restClient.Execute(requestPhoto);
                if (responsePhoto.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Albums.Remove(album);
                    var newPhoto = new Photo()
                    {
                        Id = Guid.Empty,
                        Link = "/upload/images/addnew.png",
                        HostId = Current.Id,
                        Code = 100,
                    };
                    var hasNull = false;//是否有加号
                    foreach (var item in Albums)
                    {
                        if (item.Link == "/upload/images/addnew.png")
                        {
                            hasNull = true;
                        }
                    }
                    if (!hasNull)
                    {
                        Albums.Add(newPhoto);
                    }


                    MessagingCenter.Send<object, string>(new object(), "Hi", "删除成功！");
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "删除失败！");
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

        /// <summary>
        /// Only the committed Steps are sent; the step still open in Current is not part of the
        /// request. Only a 201 Created reply counts as success. Task comes from the stored draft,
        /// so without one the assignment below throws and the catch ends the call silently.
        /// </summary>
        private void ExecuteNext()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                Task.Steps = Steps.ToList();

                var request = new RestSharp.RestRequest($"api/SuperTasks", RestSharp.Method.POST);
                var body = System.Text.Json.JsonSerializer.Serialize(Task);
                request.AddJsonBody(body);
                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.Created)
                {
                    var createTask = System.Text.Json.JsonSerializer.Deserialize<SuperTask>(response.Content, options);

                    //先移除
                    if (Application.Current.Properties.ContainsKey("stepTask"))
                    {
                        Application.Current.Properties.Remove("stepTask");
                    }
                    // The payment page is driven by the Code and TotalFee from the server's reply,
                    // not by the local Task. PushAsync is not awaited.
                    App.Current.MainPage.Navigation.PushAsync(new PaymentPage("任务金支付", "Task", createTask.Code, createTask.TotalFee));
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "任务步骤提交失败！");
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

    }
}
