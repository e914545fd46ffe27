// Added: hands the code-built templates of TaskDetailsPage.TaskTemplate (step row) and TaskDetailsPage.ImageTemplates (photo)
// to the views of TaskDetailsPage.xaml, which binds them through StepTemplate and PhotoTemplate, and
// the photo template that TaskDetailsPage.TaskTemplate names but no file defines.
using Xamarin.Forms;

namespace ralveRen.Views.Tasks
{
    public partial class TaskDetailsPage
    {
        public DataTemplate StepTemplate => CreateTaskTemplate();

        public DataTemplate PhotoTemplate => CreateLocalImageTemplate();

        DataTemplate CreatePhotoTemplate()
        {
            return CreateServerImageTemplate();
        }
    }
}
