/*
 * Loads the signed-in user's record when it is constructed and lets the page submit that record
 * for real-name review. The user id comes from Application.Current.Properties. The record is
 * fetched with a blocking GET and, on submit, sent back with a PUT after its State is set to the
 * pending-review value. Results reach the UI as messages sent through MessagingCenter under the
 * name Hi.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    /// <summary>
    /// 身份认证视图
    /// </summary>
    public class ValidateViewModel : BaseViewModel
    {
        public User user;
        public User User
        {
            get { return user; }
            set { SetProperty(ref user, value); }
        }

        public Command ExecuteAuthCommand { get; set; }
        //用于封装需要通过button按钮执行的命令

        public ValidateViewModel()
        {
            Title = "会员实名";
            LoadUser();

            // The command runs the check-and-submit step synchronously on the calling thread.
            ExecuteAuthCommand = new Command(() => ExecuteAuth());
            //用于封装需要执行的方法
        }
        private void LoadUser()
        {
            //判断当前是否为繁忙状态，如果是则直接返回
            if (IsBusy)
            {
                return;
            }
            //如果不繁忙则进入数据访问
            IsBusy = true;
            try
            {

                // A missing userId key throws here; the empty catch below swallows it, and User
                // stays unset.
                string userId = Application.Current.Properties["userId"].ToString();

                RestRequest request = new RestRequest("api/Users/" + userId, Method.GET);

                // Execute<User> puts the deserialized body in response.Data, and IsSuccessful
                // needs a completed call with a success status code.
                var response = restClient.Execute<User>(request);
                if (response.IsSuccessful)
                {
                    User = response.Data;
                }
                else
                {
                    MessagingCenter.Send(new object(), "Hi", "获取用户数据失败！");
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                IsBusy = false;
            }
        }
        private void ExecuteAuth()
        {
            if (User != null && !string.IsNullOrEmpty(User.RealName))
            {
                // State is changed on the local object before the PUT, so the body that is sent
                // carries the pending state.
                User.State = "待审核";

                RestRequest request = new RestRequest($"api/Users/{User.Id}", Method.PUT);
                string body = JsonSerializer.Serialize(User);
                request.AddJsonBody(body);

                var response = restClient.Execute(request);
                // Only 204 No Content counts as success; any other status, including 200, shows
                // the failure message.
                if (response.StatusCode == HttpStatusCode.NoContent)
                {
                    MessagingCenter.Send(new object(), "Hi", "实名信息提交成功！请耐心等耐系统审核。");
                    // Goes back to the root page of the main page's navigation stack.
                    Application.Current.MainPage.Navigation.PopToRootAsync();
                }
                else
                {
                    MessagingCenter.Send(new object(), "Hi", "实名信息提交失败！");
                }
            }
            else
            {
                MessagingCenter.Send(new object(), "Hi", "请先填写您的信息，并上传相关证件图片！");
            }
        }


    }
}
