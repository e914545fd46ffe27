/*
 * Loads one article and its attached images for display, adjusting the article's HTML to the
 * current theme. The constructor fetches the article before its albums because the album request
 * is built from Article.Id. LoadAlbumsCommand reruns only the album load.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text.Json;
using System.Windows.Input;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class ArticleViewModel : BaseViewModel
    {
        public Article Article { get; set; }

        public bool AlbumVisual { get; set; }
        public ObservableCollection<Album> Albums { get; set; }
        public ICommand LoadAlbumsCommand { get; set; }

        public ArticleViewModel(Guid id, string title) : base()
        {
            Title = title;
            Albums = new ObservableCollection<Album>();

            ExcuteLoadArticle(id);
            ExecuteLoadAlbums();

            LoadAlbumsCommand = new Command(() => ExecuteLoadAlbums());
        }

        void ExcuteLoadArticle(Guid id)
        {
            RestRequest request = new RestRequest($"api/Articles/{id}", Method.GET);
            // A null Data is the only failure signal checked; this method has neither an IsBusy
            // guard nor a try block.
            Article article = restClient.Execute<Article>(request).Data;

            if (article != null)
            {
                Article = article;
                // Reads the "theme" entry from Application.Current.Properties; the dark theme
                // wraps the HTML in a dark block with white text.
                if (Application.Current.Properties["theme"].ToString() == "DarkTheme")
                {
                    Article.Details = "<div style='background-color:#1c1c1e;padding:10;margin:-10;color:#ffffff;'>" + Article.Details + "</div>";
                    // Both spellings of the inline white background are rewritten to white text,
                    // so the dark wrapper is not covered by white areas.
                    Article.Details = Article.Details.Replace("background:white", "color:#ffffff;")
                                                     .Replace("background: white", "color:#ffffff;");
                }
                else
                {
                    Article.Details = "<div style='background-color:#FFFFFF;'>" + Article.Details + "</div>";
                }
            }
            else
            {
                MessagingCenter.Send<object, String>(new object(), "Hi", "文章信息获取失败！");
            }

        }

        void ExecuteLoadAlbums()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // Clearing first keeps a repeated LoadAlbumsCommand from duplicating images.
                Albums.Clear();
                RestRequest request = new RestRequest("api/Albums/getByHost/" + Article.Id.ToString(), Method.GET);
                IRestResponse response = restClient.Execute(request);

                // An empty body keeps the collection cleared above; AlbumVisual is set without
                // PropertyChanged.
                if (!String.IsNullOrEmpty(response.Content))
                {
                    foreach (Album album in JsonSerializer.Deserialize<ObservableCollection<Album>>(response.Content, options))
                        Albums.Add(album);
                }

                // Two returned albums make this true; none leaves it false.
                AlbumVisual = Albums.Count > 0;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
