/*
 * Loads, once at construction, the categories under the parent named by materinCatgId, so that a
 * page can offer them as task types.
 */
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;
using ralveRen.Models;

namespace ralveRen.ViewModels
{
    public class CategoryViewModel : BaseViewModel
    {
        /// <summary>
        /// Stays null when the request fails or throws; it is a plain auto-property, so a later
        /// assignment would not notify the view.
        /// </summary>
        public ObservableCollection<Category> Categories { get; set; }

        public CategoryViewModel()
        {
            Title = "选择任务类型";
            // The request runs synchronously inside the constructor, so creating the view model
            // blocks until the server answers.
            LoadCategories();
        }

        private void LoadCategories() {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                string materinCatgId = "任务分类";
                RestRequest restRequest = new RestRequest("api/Categories/getBySubs/" + materinCatgId, Method.GET);
                var restResponse = restClient.Execute(restRequest);
                if (restResponse.StatusCode == System.Net.HttpStatusCode.OK)
                    Categories = JsonSerializer.Deserialize<ObservableCollection<Category>>(restResponse.Content, options);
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
