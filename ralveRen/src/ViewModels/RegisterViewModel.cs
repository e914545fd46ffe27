/*
 * Backs a member sign-up form. The constructor builds a new User with default values and generates
 * one six-digit code that stays fixed for the life of the view model. GetVerifyCode sends that
 * code to User.Mobile by SMS. CheckRegStatus asks the server whether the number can be used and
 * sets RegEnable. RegisterUser posts the user only when the agreement box is ticked, the typed
 * VerifyCode matches Code and RegEnable is true, then stores the returned user's fields in
 * Application.Current.Properties and returns to the root page.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using RestSharp;
using ralveRen.Models;
using System.Text.Json;
using System.Net;

namespace ralveRen.ViewModels
{
    public class RegisterViewModel : BaseViewModel
    {
        public User User { get; set; }
        public ICommand GetVerifyCode { private set; get; }
        public Command RegisterUser { set; get; }
        public string Code { set; get; }
        public bool IsAgree { set; get; }
        public bool RegEnable { set; get; }
        public string VerifyCode { set; get; }

        public RegisterViewModel()
        {
            Title = "会员注册";

            IsAgree = false;
            User = new User
            {
                Id = Guid.NewGuid(),
                Balance = 0,
                Integral = 0,
                IsAdmin = false,
                Level = "普通会员",
                Validation = false,
                RegTime = DateTime.Now,
                Sex = "未知",
                State = "未实名",
                Stars = 9,
                Honor = 1,
                RegistrationId = App.RegistrationId,
                Role = "Normal"
            };

            // The code is created once here, so sending the SMS again resends this same code
            // instead of a new one.
            Code = GenerVerifyCode();
            GetVerifyCode = new Command(() =>
            {
                ExecuteSendCommand("爱维度", User.Mobile, Code);
            });

            RegisterUser = new Command(async () =>
            {
                await ExecuteRegisterCommand();
            });
        }

        // 检测手机号是否已被使用
        internal void CheckRegStatus(string text)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    MessagingCenter.Send(new Object(), "Hi", "请先填写手机号码。");
                    return;
                }
                // 是否已注册用户
                RestRequest request1 = new RestRequest("api/Users/checkPhone/" + text, Method.POST);
                IRestResponse<bool> response1 = restClient.Execute<bool>(request1);
                if (response1.StatusCode == HttpStatusCode.OK)
                {
                    if (response1.Data)
                    {
                        RegEnable = true;
                    }
                    else
                    {
                        RegEnable = false;
                        MessagingCenter.Send(new Object(), "Hi", "该手机号已注册，请填写未注册的正确手机号。");
                    }
                }
                else
                {
                    RegEnable = false;
                    MessagingCenter.Send(new Object(), "Hi", "手机号检查功能异常！");
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds six decimal digits from a cryptographic RNG; leading zeros are kept, so a result
        /// such as "042913" is possible.
        /// </summary>
        private string GenerVerifyCode()
        {
            int number;
            char code;
            string checkCode = string.Empty;
            byte[] buffer = new byte[4];

            using (var random = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                for (int i = 0; i < 6; i++)
                {
                    random.GetBytes(buffer);
                    // Masking with int.MaxValue clears the sign bit, so number is never negative
                    // and number % 10 always falls in 0 to 9.
                    number = BitConverter.ToInt32(buffer, 0) & int.MaxValue;
                    // Adds the digit to the character '0'; for example, 123457 % 10 is 7, which
                    // gives '7'.
                    code = (char)('0' + (char)(number % 10));
                    checkCode += code.ToString();
                }
            }
            return checkCode;
        }

        private void ExecuteSendCommand(string appname, string mobile, string code)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Only an 11-character number is accepted, and anything else gets the same prompt
                // as an empty field.
                if (string.IsNullOrEmpty(mobile) || mobile.Length != 11)
                {
                    MessagingCenter.Send(new Object(), "Hi", "请先填写手机号码。");
                }
                else
                {
                    // 发送短信验证码
                    RestRequest request = new RestRequest("api/Sms/registryCode", Method.POST);
                    // The mobile number and the code travel as query-string parameters, not in a
                    // JSON body.
                    request.AddParameter("mobile", mobile, ParameterType.QueryString);
                    request.AddParameter("code", code, ParameterType.QueryString);
                    IRestResponse response = restClient.Execute(request);
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        MessagingCenter.Send(new Object(), "Hi", "短信验证码成功，请您接收后填入验证码框内。");
                    }
                    else
                    {
                        MessagingCenter.Send(new Object(), "Hi", "验证码发送异常！");
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }

        private async System.Threading.Tasks.Task ExecuteRegisterCommand()
        {
            if (!IsAgree)
            {
                MessagingCenter.Send(new Object(), "Hi", "请认真阅读报名须知后选择同意！");
            }
            else if (VerifyCode == Code && RegEnable)
            {
                RestRequest request = new RestRequest("api/Users", Method.POST);
                string js = JsonSerializer.Serialize(User);
                request.AddJsonBody(js);
                IRestResponse<User> response = restClient.Execute<User>(request);
                User uu = response.Data;
                if (response.IsSuccessful)
                {
                    MessagingCenter.Send(new Object(), "Hi", "注册成功！");
                    // Properties.Add throws if a key is already present, so none of these keys may
                    // be stored yet when registration succeeds.
                    Application.Current.Properties.Add("userId", uu.Id);
                    Application.Current.Properties.Add("avatar", uu.Avatar);
                    // Uses the mobile number as the display name when the server returns no real
                    // name.
                    Application.Current.Properties.Add("userName", uu.RealName ?? uu.Mobile);
                    Application.Current.Properties.Add("mobile", uu.Mobile);
                    Application.Current.Properties.Add("state", uu.State);
                    Application.Current.Properties.Add("invCode", uu.InvCode);
                    Application.Current.Properties.Add("level", uu.Level);
                    await Application.Current.MainPage.Navigation.PopToRootAsync();
                }
                else
                {
                    MessagingCenter.Send(new Object(), "Hi", "注册失败，请检查手机号是否已注册！");
                }
            }
            else
            {
                MessagingCenter.Send(new Object(), "Hi", "请填写正确的手机号和验证码！");
            }
        }

    }
}
