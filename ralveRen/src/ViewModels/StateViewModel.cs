/*
 * Fetches the logged-in user's verification status and sets the edit button text and the album
 * visibility from it; BackCommand returns to the navigation root.
 */
using System;
using Xamarin.Forms;
using ralveRen.Views.Tasks;
using RestSharp;
using ralveRen.Utility;
using ralveRen.Models;

namespace ralveRen.ViewModels
{
    public class StateViewModel : BaseViewModel
    {
        public string editText;
        public string EditText
        {
            get => editText;
            set
            {
                SetProperty(ref editText, value);
            }
        }

        public bool showAlbum;
        public bool ShowAlbum
        {
            get => showAlbum;
            set
            {
                SetProperty(ref showAlbum, value);
            }
        }
        public string status;
        public string Status
        {
            get => status;
            set
            {
                SetProperty(ref status, value);
            }
        }

        public Command BackCommand { get; set; }

        public StateViewModel()
        {
            BackCommand = new Command(async () => await Application.Current.MainPage.Navigation.PopToRootAsync());
            // The HTTP request runs synchronously during construction; with no stored userId the
            // lookup throws out of the constructor, since SetStatus has no catch.
            SetStatus();
        }

        public void SetStatus()
        {
            string userId = Application.Current.Properties["userId"].ToString();
            var request = new RestRequest("api/Users/getStatus/" + userId);
            var response = restClient.Execute(request);
            if(response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // The body is a JSON string, so its quotes are stripped before the raw text is
                // compared.
                Status = response.Content.Replace("\"","");
                // Only the exact text "未实名" hides the album and offers "实名认证"; any other status
                // shows the album with "修改资料".
                if(Status == "未实名")
                {
                    EditText = "实名认证";
                    ShowAlbum = false;
                }
                else
                {
                    EditText = "修改资料";
                    ShowAlbum = true;
                }
            }
            else
            {
                ShowAlbum = false;
                MessagingCenter.Send(new object(), "Hi", "状态获取失败！");
            }
        }
    }
}
