/*
 * Builds a new comment carrying the signed-in user's name and avatar, with zero stars and downs.
 * PublishCommand posts it to api/Comments once it has content and closes the modal page when the
 * server answers 201 Created.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class CommentViewModels : BaseViewModel
    {
        public Comment Comment { get; set; }
        public Command PublishCommand { get; set; }

        public CommentViewModels() {
            Title = "发表评论";

            // Id and PostTime are fixed when the page opens, not when the comment is published.
            Comment = new Comment()
            {
                Id = System.Guid.NewGuid(),
                UserName = App.Current.Properties["userName"].ToString(),
                AvatarUrl = App.Current.Properties["avatar"].ToString(),
                Stars = 0,
                Down = 0,
                PostTime = System.DateTime.Now,
            };

            PublishCommand = new Command( ()=> {
                ExecutePublishCommand();
            });
            
        }
        void ExecutePublishCommand() {
            if (IsBusy)
                return;
            IsBusy = true;
            try {
                // Content needs at least two characters; null content also fails, because a null
                // length compared with 1 gives false.
                if (Comment != null && Comment.Content?.Length > 1)
                {
                    RestRequest restRequest = new RestRequest()
                    {
                        Resource = "api/Comments",
                        Method = Method.POST
                    };
                    string comment = JsonSerializer.Serialize(Comment);
                    restRequest.AddJsonBody(comment);
                    var restResponse = restClient.Execute<Comment>(restRequest);
                    // Any other status is silent: no message is sent and the page stays open.
                    if (restResponse.StatusCode == HttpStatusCode.Created)
                    {
                        MessagingCenter.Send(new object(), "Hi", "评论成功！");
                        // The returned task is not awaited, so IsBusy is cleared while the modal
                        // page may still be closing.
                        Application.Current.MainPage.Navigation.PopModalAsync();
                    }
                }
                else
                    MessagingCenter.Send(new object(), "Hi", "请输入评论内容！");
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
