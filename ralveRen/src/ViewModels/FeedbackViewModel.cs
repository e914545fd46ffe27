/*
 * Collects one feedback entry from the form and posts it. The constructor gives it a fresh Id, and
 * it sets the user's id only when a userId property is stored; otherwise UserId keeps Guid's
 * default value.
 */
using System;
using System.Windows.Input;
using System.Net;
using ralveRen.Models;
using RestSharp;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class FeedbackViewModel : BaseViewModel
    {
        #region 成员属性
        public Models.Feedback Feedback { get; set; }
        public ICommand SaveFeedCommand { get; set; }
        #endregion
        public FeedbackViewModel()
        {
            Title = "意见反馈";
            Feedback = new Models.Feedback
            {
                Id = Guid.NewGuid()
            };
            if(Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
                Feedback.UserId = Guid.Parse(Xamarin.Forms.Application.Current.Properties["userId"].ToString());
            SaveFeedCommand = new Xamarin.Forms.Command(() =>
            {
                this.ExecuteSave();
            });
        }

        private void ExecuteSave()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Null or empty text stops here with a prompt. The return still runs the finally
                // block, so IsBusy is reset.
                if (string.IsNullOrEmpty(Feedback.Describe))
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "请先填写反馈内容。");
                    return;
                }
                // Stamped with local time just before sending, so it records the moment of
                // submission rather than when the form opened.
                Feedback.SubmitTime = DateTime.Now;
                RestRequest request = new RestRequest("api/Feedbacks", Method.POST);
                string info = JsonSerializer.Serialize<Feedback>(Feedback);
                request.AddJsonBody(info);
                // Only 201 Created counts as success. It is announced as "Nav" with this instance
                // as sender, unlike the "Hi" messages sent from a plain object.
                if (restClient.Execute(request).StatusCode == HttpStatusCode.Created)
                {
                    MessagingCenter.Send<FeedbackViewModel, string>(this, "Nav", "反馈提交成功。");
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "提交失败！");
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
