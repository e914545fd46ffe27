/*
 * Holds the signed-in user's record for the wallet page. The record is filled by LoadUsers, which
 * callers must invoke, because the constructor only sets the title.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class WalletViewModel:BaseViewModel
    {

        public User user;
        public User User
        {
            get { return user; }
            set { SetProperty(ref user, value); }
        }

        public WalletViewModel()
        {
            Title = "我的钱包";
        }

        internal void LoadUsers()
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

                // A missing userId key throws here; the empty catch swallows it and leaves User
                // unchanged.
                string userId = Application.Current.Properties["userId"].ToString();

                RestRequest request = new RestRequest("api/Users/" + userId, Method.GET);

                var response = restClient.Execute(request);
                // Only a 200 reply updates User, deserialized with the shared options; any other
                // status sends the failure message under Hi.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    User = JsonSerializer.Deserialize<User>(response.Content, options);
                }
                else
                {
                    MessagingCenter.Send(new object(), "Hi", "用户信息获取失败！");
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
