/*
 * Holds string keys named for messages, next to a page whose markup is compiled at build time and
 * loaded by its constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views
{
    public static class  PubSubMessage
    {
        public static string Register = "Register";
        public static string Registered = "Registered";
        public static string ShareToFriend = "ShareToFriend";
        public static string ShareToFavourite = "ShareToFavourite";
        public static string ShareToTimeline = "ShareToTimeline";
    }
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AllocPage : ContentPage
    {
        public AllocPage()
        {
            // Builds the controls declared in the page's XAML, so named elements exist only after
            // this call.
            InitializeComponent();
        }
    }
}
