using ralveRen.Views.Address;
using ralveRen.Views.Credentials;
using ralveRen.Views.Favorites;
using ralveRen.Views.Feedback;
using ralveRen.Views.Finance;
using ralveRen.Views.Setting;
using ralveRen.Views.Share;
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
