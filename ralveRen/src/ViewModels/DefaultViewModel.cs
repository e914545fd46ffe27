/*
 * View model for the management hub page; it only sets the title.
 */
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class DefaultViewModel : BaseViewModel
    {
        public DefaultViewModel()
        {
            Title = "管理中心";
        }
    }
}
