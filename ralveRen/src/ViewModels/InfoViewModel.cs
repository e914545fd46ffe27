/*
 * Edits the signed-in user's profile: the constructor reads userId from the application
 * properties, fetches that user on a pool thread, and SubmitCommand writes the edited User back
 * with a PUT. Load and submit share IsBusy, so a submit tapped while the load is still running is
 * ignored. Outcomes are reported as text under the "Hi" message.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Net;
using System.Text.Json;
using System.Threading;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class InfoViewModel : BaseViewModel
    {
        public User user;
        public User User
        {
            get { return user; }
            set { SetProperty(ref user, value); }
        }
        public string UserId { get; set; }
        public string FilePath { get; set; }
        public Command SubmitCommand { get; set; }
        public InfoViewModel()
        {
            Title = "会员信息";
            // Expects a signed-in user: the userId entry must already exist in the application
            // properties before this view model is built.
            UserId = Application.Current.Properties["userId"].ToString();
            ThreadPool.QueueUserWorkItem(o => ExcuteLoadUser());

            SubmitCommand = new Command(() => ExecuteSubmitCommand());
        }

        private void ExcuteLoadUser()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var request = new RestRequest($"api/Users/{UserId}");
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    User = JsonSerializer.Deserialize<User>(response.Content, options);
                }
                else
                {
                    // A failed load is announced, but User keeps its previous value, which is null
                    // on the first load.
                    MessagingCenter.Send(new object(), "Hi", $"用户信息获取失败！");
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }
        private void ExecuteSubmitCommand()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var request = new RestRequest($"api/Users/{UserId}", Method.PUT);
                var jsonData = JsonSerializer.Serialize(User);
                request.AddJsonBody(jsonData);
                var response = restClient.Execute(request);
                // Only 204 No Content counts as success; a 200 with a body is reported as a
                // failure.
                if (response.StatusCode == HttpStatusCode.NoContent)
                {
                    MessagingCenter.Send(new object(), "Hi", $"信息提交成功！");
                }
                else
                {
                    MessagingCenter.Send(new object(), "Hi", $"信息提交失败！");
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }
    }
}
