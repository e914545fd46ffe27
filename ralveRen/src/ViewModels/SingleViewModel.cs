/*
 * Edits the photo list of one task step and saves the step to the server. When editing is allowed,
 * a placeholder photo with Code 99 and the add-new image link is appended so the list shows an add
 * tile. That placeholder goes into the caller's Step.Albums as well as into Albums. Saving strips
 * the placeholder before sending the step with PUT, and deleting a photo re-adds it if no item
 * with the add-new link remains.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using ralveRen.Views.Tasks;
using RestSharp;
using ralveRen.Utility;
using ralveRen.Models;
using System.Threading.Tasks;

namespace ralveRen.ViewModels
{
    public class SingleViewModel : BaseViewModel
    {
        public Step Step { get; set; }
        public ObservableCollection<Photo> albums;
        public ObservableCollection<Photo> Albums
        {
            get => albums;
            set
            {
                SetProperty(ref albums, value);
            }
        }
        public Command SaveCommand { get; set; }

        public bool Visiable { get; set; }

        public SingleViewModel(Step step,bool visual)
        {
            Title = "任务步骤";

            Step = step;
            Visiable = visual;
            Albums = new ObservableCollection<Photo>();
            if (visual)
            {
                var photo = new Photo
                {
                    Id = Guid.NewGuid(),
                    Code = 99,
                    HostId = step.Id,
                    Link = "/upload/images/addnew.png"
                };
                Step.Albums.Add(photo);
            }

            // Albums is a separate collection filled item by item, so later edits to Albums leave
            // Step.Albums alone until the save assigns it.
            foreach (var item in Step.Albums)
            {
                Albums.Add(item);
            }

            SaveCommand = new Command(async () =>  await ExecuteSaveAsync());
        }

        /// <summary>
        /// 保存步骤
        /// </summary>
        /// <returns>保存结果</returns>
        private async Task ExecuteSaveAsync()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // albumTemp is a copy of the collection, so the placeholder removed
                // below is restored when the save fails.
                var albumTemp = new ObservableCollection<Photo>(Albums);
                // Only the last item is checked for the placeholder, since that is where the
                // constructor appends it; an empty list makes the index throw, and the catch
                // returns without saving.
                if (Albums[Albums.Count -1].Code == 99)
                    Albums.RemoveAt(Albums.Count - 1);
                // From here Step.Albums refers to the same collection as Albums.
                Step.Albums = Albums;
                var request = new RestRequest("api/Steps", Method.PUT);
                //传值
                string str = System.Text.Json.JsonSerializer.Serialize(Step);
                // The step is first serialized to a JSON string, and that string is passed as the
                // request body.
                request.AddJsonBody(str);
                //执行传值提交方法
                var response = restClient.Execute(request);
                //判断是否提交成功
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    //弹窗提示成功
                    MessagingCenter.Send(new object(), "Hi", "任务步骤保存成功！");
                    await Application.Current.MainPage.Navigation.PopAsync();
                }
                else
                {
                    Albums = albumTemp;
                    //弹窗提示提交失败
                    MessagingCenter.Send(new object(), "Hi", "任务步骤提交失败！");
                }
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// 在图片区删除图片
        /// </summary>
        /// <param name="album">要删除的图片</param>
        public void RemovePhoto(Photo album)
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                // The photo is deleted on the server first; only an OK response removes it
                // locally.
                var request = new RestRequest($"api/Photos/{album.Id}", Method.DELETE);
                //执行传值提交方法
                var response = restClient.Execute(request);
                //判断是否提交成功
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Albums.Remove(album);
                    // This placeholder has an empty Id. It is appended only when no remaining item
                    // carries the add-new link, so this method adds at most one.
                    var addnew = new Photo
                    {
                        Id = Guid.Empty,
                        Link = "/upload/images/addnew.png",
                        HostId = Step.Id,
                        Code = 99
                    };
                    bool isExit = false;
                    foreach (var item in Albums)
                    {
                        if (item.Link == "/upload/images/addnew.png")
                        {
                            isExit = true;
                        }
                    }
                    if (!isExit)
                        Albums.Add(addnew);
                    MessagingCenter.Send(new object(), "Hi", "删除成功！");
                }
                else
                {
                    MessagingCenter.Send(new object(), "Hi", "删除失败！");
                }
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally { IsBusy = false; }
            
        }
    }
}
