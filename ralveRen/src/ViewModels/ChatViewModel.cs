/*
 * Runs a one-to-one chat with the user identified by SendId. On construction it fetches the stored
 * conversation over REST. It then opens a WebSocket and, once connected, starts a long-running
 * loop that parses each received chunk as a JSON Message and appends it to Messages on the UI
 * thread. Sending first posts the message to api/Messages and, only on a 201 answer, pushes the
 * same JSON over the socket and clears the input. The send command is enabled only while the
 * socket is open and text is present. Close cancels the shared token and disposes the socket.
 */
using System;
using System.Collections.ObjectModel;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using RestSharp;
using System.Net;

using ralveRen.Models;
using System.Linq;

namespace ralveRen.ViewModels
{
    public class ChatViewModel : BaseViewModel
    {

        public ObservableCollection<Message> messages;
        public ObservableCollection<Message> Messages
        {
            get { return messages; }
            set { SetProperty(ref messages, value); }
        }

        /// <summary>
        /// The other participant's id; it becomes the ToId of outgoing messages and the second id
        /// in the history request.
        /// </summary>
        private Guid SendId { get; set; }
        public string ActiomString { get; set; }
        private Command<string> sendMessageCommand;
        public Command SendMessage
        {
            get
            {
                // Created on first access and cached, so every binding shares one command whose
                // CanExecute is CanSendMessage.
                return sendMessageCommand
                    ?? (sendMessageCommand = new Command<string>(msg => SendMessageAsync(msg), msg => CanSendMessage(msg)));
            }
        }
        public Command SendCommand { get; set; }

        private string messageText;
        public string MessageText
        {
            get
            {
                return messageText;
            }
            set
            {
                messageText = value;
                OnPropertyChanged("MessageText");
                // Re-evaluates CanSendMessage on each edit, so the send button follows the text as
                // it appears or is cleared.
                sendMessageCommand.ChangeCanExecute();
            }
        }
        /// <summary>
        /// Read from the socket on every access; the view only learns of a change when
        /// ConnectionStateChanged raises it.
        /// </summary>
        public bool IsConnected { get { return client.State == WebSocketState.Open; } }

        readonly ClientWebSocket client;
        /// <summary>
        /// Passed to the connect, every receive and every send, so cancelling it in Close affects
        /// all of them.
        /// </summary>
        readonly CancellationTokenSource cts;

        public ChatViewModel(Guid id, string name) {
            client = new ClientWebSocket();
            cts = new CancellationTokenSource();
            Title = name;
            SendId = id;
            ActiomString = "Chat";
            Messages = new ObservableCollection<Message>();
            // The history load is synchronous and may replace Messages with the server's
            // collection before the socket starts adding to it.
            LoadMessageList();

            ConnectToServerAsync();
        }


        /// <summary>
        /// async void: a failed connect leaves the chat unconnected, a failed receive ends the loop;
        /// neither is observed by any caller.
        /// </summary>
        private async void ConnectToServerAsync()
        {
            try
            {
                await client.ConnectAsync(new Uri(Utility.ServerSetting.Address("wss://chat.example/ws")), cts.Token);
            }
            catch (Exception)
            {
                // No network, or the chat was left before the connection was made: sending stays disabled.
                return;
            }
            // Reached only after a successful connect, so IsConnected is raised and the send
            // command refreshed once the socket is open.
            ConnectionStateChanged();

            // listen for messages whilst the socket is open
            await Task.Factory.StartNew(async () => {
                // Keeps going and reading a stream of potentially partial responses
                while (true)
                {
                    // Receive messages until we've got a complete frame.
                    var receiveSegment = new ArraySegment<byte>(new byte[4096]);
                    WebSocketReceiveResult result;
                    do
                    {
                        // Each ReceiveAsync writes into the same 4096-byte array from offset 0,
                        // and result.Count says how many bytes are new.
                        result = await client.ReceiveAsync(receiveSegment, cts.Token);
                        var msgBytes = receiveSegment.Skip(receiveSegment.Offset).Take(result.Count).ToArray();
                        var messageJson = Encoding.UTF8.GetString(msgBytes);
                        try
                        {
                            // Each chunk is parsed on its own; a chunk that is not a whole Message
                            // goes to the catch and is only logged.
                            var received = JsonSerializer.Deserialize<Message>(messageJson);
                            // Added on the UI thread, since the collection may be bound to a
                            // view.
                            Device.BeginInvokeOnMainThread(() => Messages.Add(received));
                        }
                        catch (Exception exp) {
                            Console.WriteLine($"Invalide message format. " + exp.Message);
                        }
                    } while (!result.EndOfMessage);
                    receiveSegment = default(ArraySegment<byte>);
                }

            }, cts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);

        }

        /// <summary>
        /// Ends the receive loop and releases the socket once the chat page is gone.
        /// </summary>
        public void Close()
        {
            // Cancelling the shared token ends pending receives and sends before the socket is
            // disposed.
            cts.Cancel();
            client.Dispose();
        }

        public async void SendMessageAsync(string message)
        {
            Message messageModel = new Message()
            {
                Id = Guid.NewGuid(),
                Content = message,
                Avatar = App.Current.Properties["avatar"].ToString(),
                UserName = App.Current.Properties["userName"].ToString(),
                FromId = Guid.Parse(App.Current.Properties["userId"].ToString()),
                ToId = SendId,
                PostTime = DateTime.Now,
                Action = ActiomString
            };

            string jsonMsg = JsonSerializer.Serialize<Message>(messageModel);
            // The server copy is stored first; without a 201 answer nothing goes over the socket
            // and the input keeps its text.
            if(PostMessage(jsonMsg))
            {
                var encoded = Encoding.UTF8.GetBytes(jsonMsg);
                var buffer = new ArraySegment<byte>(encoded);

                await client.SendAsync(buffer, WebSocketMessageType.Text, true, cts.Token);
                MessageText = string.Empty;
            }

        }

        /// <summary>
        /// The message checked is the command argument, not MessageText; both an open socket and
        /// non-empty text are needed.
        /// </summary>
        private bool CanSendMessage(string message)
        {
            return IsConnected && !String.IsNullOrEmpty(message);
        }

        private void ConnectionStateChanged()
        {
            OnPropertyChanged("IsConnected");
            SendMessage.ChangeCanExecute();
            Console.WriteLine($"Websocket state {client.State}");
        }

        private void LoadMessageList() {
            if (IsBusy)
                return;
            IsBusy = true;
            try {
                string fromId = App.Current.Properties["userId"].ToString();
                // History is requested for the pair of the current user's id and SendId, in that
                // order.
                RestRequest restRequest = new RestRequest($"api/Messages/getUserMessages/{fromId}/{SendId}", Method.GET);
                var restResponse = restClient.Execute(restRequest);
                if (restResponse.StatusCode == System.Net.HttpStatusCode.OK)
                    Messages = JsonSerializer.Deserialize<ObservableCollection<Message>>(restResponse.Content, options);
                else
                    MessagingCenter.Send(new object(), "Hi", "加载信息失败！");
            }
            catch (Exception) {
            }
            finally {
                IsBusy = false;
            }
        }

        private bool PostMessage(string jsonMsg) {
            RestRequest restRequest = new RestRequest()
            {
                Resource = "api/Messages",
                Method = Method.POST
            };
            restRequest.AddJsonBody(jsonMsg);

            var restResponse = restClient.Execute(restRequest);
            // Only 201 Created counts as stored; any other status, 200 included, shows a failure
            // message and returns false.
            if (restResponse.StatusCode == HttpStatusCode.Created)
                return true;
            else
                MessagingCenter.Send(new object(), "Hi", "消息发送失败！");

            return false;
        }
    }
}
