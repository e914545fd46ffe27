// Added: the photo tile template that TaskAuditPage.StepTemplate (LoadStepTemplate) names but no file defines;
// its body is the 105x105 Link image of TaskAuditPage.4, which is left out of the build.
using Xamarin.Forms;

namespace ralveRen.Views.Admin
{
    public partial class TaskAuditPage
    {
        object LoadPhotoTemplate()
        {
            var grid = new Grid()
            {
                WidthRequest = 105,
                HeightRequest = 105,
            };
            Image image = new Image()
            {
                Aspect = Aspect.AspectFill,
            };
            image.SetBinding(Image.SourceProperty, new Binding
            {
                Path = "Link",
                StringFormat = "https://app.example{0}"
            });
            grid.Children.Add(image);

            return grid;
        }
    }
}
