/*
 * Loads the signed-in user's conversation list and posts Escape records for pairs of users.
 * ExecuteQuery fills Messages from the server only when a "userId" is stored. DeleteTalk posts an
 * Escape record built from two user ids. Both share IsBusy, so a call made while the other is
 * running returns at once, and both discard exceptions.
 */
using ralveRen.Models;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class TalkViewModel:BaseViewModel
    {
        public ObservableCollection<ReplyMessage> messages;

        public ObservableCollection<ReplyMessage> Messages
        {
            get => messages;

            set { SetProperty(ref messages, value); }
        }

        public TalkViewModel()
        {
            Title = "我的消息";
            Messages = new ObservableCollection<ReplyMessage>();
        }

        internal void ExecuteQuery()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Without a signed-in user nothing is requested, and Messages keeps what it holds,
                // which is an empty collection after construction.
                if (Application.Current.Properties.ContainsKey("userId"))
                {
                    var userId = Guid.Parse(Application.Current.Properties["userId"].ToString());

                    var request = new RestSharp.RestRequest($"api/Messages/getTalkList/{userId}", RestSharp.Method.GET);

                    var response = restClient.Execute(request);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        Messages = System.Text.Json.JsonSerializer.Deserialize<ObservableCollection<ReplyMessage>>(response.Content, options);
                    }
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
        /// Posts an Escape record with self as SelfId, other as EscId and the local time as OpTime.
        /// The reply is not checked and Messages is not changed, so the list stays the same until
        /// ExecuteQuery runs again.
        /// </summary>
        internal void DeleteTalk(Guid self, Guid other)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                var esc = new Escape()
                {
                    Id = Guid.NewGuid(),
                    SelfId = self,
                    EscId = other,
                    OpTime = DateTime.Now,
                };
                var request = new RestSharp.RestRequest($"api/Escapes", RestSharp.Method.POST);
                var jsonBody = System.Text.Json.JsonSerializer.Serialize(esc);
                request.AddJsonBody(jsonBody);

                var response = restClient.Execute(request);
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
    /// <summary>
    /// Item type for Messages, filled by JSON deserialization with the shared options. LastTime is
    /// kept as text and not parsed into a date.
    /// </summary>
    public class ReplyMessage
    {
        public Guid Id { get; set; }
        public string Avatar { get; set; }
        public string UserName { get; set; }
        public string Message { get; set; }
        public string LastTime { get; set; }
        public bool IsReply { get; set; }
        public ReplyMessage()
        {

        }
    }
}
