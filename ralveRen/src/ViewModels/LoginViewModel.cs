/*
 * Signs a user in: UserLoginCommand posts the mobile, password and App.RegistrationId to the login
 * endpoint, and on success caches the returned user's details in the application properties and
 * pops the login page off the navigation stack. Other view models read those entries, userId above
 * all. IsBusy stops a second tap from sending another request while one is in flight.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        public Command UserLoginCommand { get; set; }
        public string Mobile { get; set; }
        public string Password { get; set; }

        public LoginViewModel()
        {
            // 设置页面标题
            Title = "用户登录";
            // 创建登录命令
            UserLoginCommand = new Command(async () => await ExecuteLoginCommand());
        }
        private async Task ExecuteLoginCommand()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                // Whitespace-only input passes this check; after trimming it is sent as an empty
                // string.
                if (!string.IsNullOrEmpty(Mobile) && !string.IsNullOrEmpty(Password))
                {
                    var request = new RestRequest("api/Users/Login", Method.POST);
                    // Both fields are trimmed, so leading and trailing spaces are never sent to
                    // the server; as a POST they go in the form body, not the address.
                    request.AddParameter("userName", Mobile.Trim());
                    request.AddParameter("password", Password.Trim());
                    request.AddParameter("registrationId", App.RegistrationId);
                    var response = restClient.Execute<User>(request);
                    var data = response.Data;
                    // IsSuccessful means a completed request with a 2xx status; if such a reply
                    // has no body, data is null, the first property write throws, and the catch
                    // ends the attempt without navigating.
                    if (response.IsSuccessful)
                    {                        
                        //信息写入缓存
                        Application.Current.Properties["userId"] = data.Id;
                        Application.Current.Properties["avatar"] = data.Avatar;
                        // Falls back to the mobile number when no real name is set, so the cached
                        // display name is null only when both are.
                        Application.Current.Properties["userName"] = data.RealName ?? data.Mobile;
                        Application.Current.Properties["mobile"] = data.Mobile;
                        Application.Current.Properties["state"] = data.State;
                        Application.Current.Properties["invCode"] = data.InvCode;
                        Application.Current.Properties["level"] = data.Level;
                        Application.Current.Properties["role"] = data.Role;
                        await Application.Current.MainPage.Navigation.PopAsync();
                    }
                    else
                    {
                        MessagingCenter.Send(new object(), "Hi", $"登录失败，请检查用户名或密码是否正确！");
                    }
                }
		else
		{
                    MessagingCenter.Send(new object(), "Hi", $"请输入正确的用户名或密码！");
		}
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }
    }
}
