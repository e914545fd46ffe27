/*
 * Lists the entries the current user follows through the Attentions API and lets the page undo an
 * attention or delete an entry. The list is fetched once in the constructor. After
 * ExecuteDettention it is replaced wholesale by the server's response; after a delete it is
 * trimmed locally. ExecuteDettention and ExecuteDelete share IsBusy, while the initial query runs
 * without it.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class AttentionViewModel : BaseViewModel
    {
        public ObservableCollection<Attention> attentions;
        public ObservableCollection<Attention> Attentions
        {
            get => attentions;
            set => SetProperty(ref attentions, value);
        }

        public AttentionViewModel()
        {
            Title = "我的关注";
            // ExcuteQuery has no try block, so a missing "userId" key or a failed deserialization
            // propagates out of the constructor.
            ExcuteQuery();
        }

        internal void ExecuteDettention(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // On OK the response body is read as the updated attention list and replaces
                // Attentions.
                RestRequest request = new RestRequest($"api/Attentions/Dettention/{id}", Method.GET);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Attentions = JsonSerializer.Deserialize<ObservableCollection<Attention>>(response.Content, options);
                }
                else
                {
                    MessagingCenter.Send<object, String>(new object(), "Hi", "操作失败！");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void ExcuteQuery()
        {
            string unionId = Application.Current.Properties["userId"].ToString();
            RestRequest request = new RestRequest($"api/Attentions/getByUser/" + unionId, Method.GET);
            IRestResponse response = restClient.Execute(request);
            // Any non-OK status leaves Attentions null, with no message.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                Attentions = JsonSerializer.Deserialize<ObservableCollection<Attention>>(response.Content, options);
            }
        }

        internal void ExecuteDelete(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // Round-trips id through its string form, giving an equal Guid that is used both
                // for the route and for the local match.
                Guid guid = Guid.Parse(id.ToString());
                RestRequest request = new RestRequest($"api/Attentions/{guid}", Method.DELETE);
                IRestResponse response = restClient.Execute(request);

                // Only the local copy is trimmed; unlike ExecuteDettention, no fresh list is
                // fetched.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    foreach (var item in Attentions)
                    {
                        if (item.Id == guid)
                            Attentions.Remove(item);
                    }
                }
                else
                {
                    MessagingCenter.Send<object, String>(new object(), "Hi", "删除失败！");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
