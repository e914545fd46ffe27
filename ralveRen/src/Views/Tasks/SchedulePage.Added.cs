// Added: hands the code-built templates of SchedulePage.ScheduleItemTemplate (step row) and SchedulePage.LinkImageTemplate (photo) to the
// views of SchedulePage.xaml, which binds them through StepTemplate and PhotoTemplate, and the loader
// members SchedulePage.ScheduleItemTemplate names but no file defines.
using Xamarin.Forms;

namespace ralveRen.Views.Tasks
{
    public partial class SchedulePage
    {
        public DataTemplate StepTemplate => new DataTemplate(new ScheduleItemTemplate { root = this, parentValues = new object[] { this } }.LoadDataTemplate);

        public DataTemplate PhotoTemplate => CreateLinkImageTemplate();

        private sealed partial class ScheduleItemTemplate
        {
            internal object[] parentValues;
            internal SchedulePage root;

            internal sealed partial class PhotoItemTemplate
            {
                internal object LoadDataTemplate()
                {
                    return CreateLinkImageTemplate().CreateContent();
                }
            }
        }
    }
}
