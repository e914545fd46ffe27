/*
 * Drives a forgot-password screen: the constructor makes a six-digit code, one command posts the
 * phone number and that code to an SMS endpoint, and the other checks the form locally before
 * posting the new password. Both commands share the inherited IsBusy flag and report only through
 * MessagingCenter messages.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using RestSharp;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class ForgotPasswordViewModel : BaseViewModel
    {
        #region 成员属性
        public string RePassword { get; set; }
        public string VerifyCode { get; set; }
        public string Code { get; set; }
        public Command GetVerifyCode { get; private set; }
        public Command ResetCommand { get; private set; }
        public string Password { get; set; }
        public string Mobile { get; set; }
        #endregion
        public ForgotPasswordViewModel()
        {
            // The code is made once per view model, so every send during its life passes the same
            // digits.
            Code = GenerVerifyCode();
            // The lambdas read Mobile, Password and Code when a command runs, so they use whatever
            // the bound fields hold at tap time.
            GetVerifyCode = new Command(() => this.ExecuteSendCommand(this.Mobile, Code));
            ResetCommand = new Command(() => this.ResetPasswordCommand(Mobile, Password));
        }

        private void ResetPasswordCommand(string mobile, string password)
        {
            // Ignores a tap while either command is in flight; finally clears the flag even after
            // the early returns below.
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                if (string.IsNullOrEmpty(mobile?.Trim()))
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "请先填写手机号码。");
                    return;
                }
                // Trimmed values are compared, so two empty or null fields pass, yet the password
                // sent is the untrimmed one.
                if (RePassword?.Trim() != Password?.Trim())
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "两次输入密码不一致，请重新输入。");
                    return;
                }
                // Only the code sent to this number's phone lets the password be reset.
                if (VerifyCode?.Trim() != Code)
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "请填写正确的验证码。");
                    return;
                }
                RestRequest request = new RestRequest("api/Users/resetPassword", Method.POST);
                request.AddParameter("mobile", mobile, ParameterType.QueryString);
                request.AddParameter("password", password, ParameterType.GetOrPost);
                // Data stays false when the body isn't a boolean true, so any such reply shows the
                // failure message.
                if (restClient.Execute<Boolean>(request).Data == true)
                {
                    // Unlike the other messages, this one uses the view model as sender under
                    // "Navb", so only subscribers to this type receive it.
                    MessagingCenter.Send<ForgotPasswordViewModel, string>(this, "Navb", "密码重置成功！");
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "密码重置失败！");
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string GenerVerifyCode()
        {
            int number;
            char code;
            string checkCode = String.Empty;
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < 6; i++)
                {
                    random.GetBytes(buffer);
                    // Masking with int.MaxValue clears the sign bit so the remainder below is 0–9;
                    // e.g. bytes giving -7 become 2147483641, whose % 10 is 1, so '1' is appended.
                    number = BitConverter.ToInt32(buffer, 0) & int.MaxValue;
                    code = (char)('0' + (char)(number % 10));
                    checkCode += code.ToString();
                }
            }
            return checkCode;
        }

        private void ExecuteSendCommand(string mobile, string code)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // The number isn't trimmed here, so whitespace alone passes this check.
                if (string.IsNullOrEmpty(mobile))
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "请先填写手机号码。");
                    return;
                }
                RestRequest request = new RestRequest("api/Sms/recoverCode", Method.POST);
                request.AddParameter("mobile", mobile, ParameterType.QueryString);
                request.AddParameter("code", code, ParameterType.QueryString);
                // Only HTTP 200 counts as sent; any other status shows the error message.
                if (restClient.Execute(request).StatusCode == HttpStatusCode.OK)
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "短信验证码成功，请您接收后填入验证码框内。");
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "验证码发送异常！");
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
