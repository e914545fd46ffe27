/*
 * View model for the funds management page; it only sets the title.
 */
using Xamarin.Forms;
using ralveRen.Views.Tasks;

namespace ralveRen.ViewModels
{
    public class FinanceViewModel : BaseViewModel
    {
        public FinanceViewModel()
        {
            Title = "资金管理";
        }
    }
}
