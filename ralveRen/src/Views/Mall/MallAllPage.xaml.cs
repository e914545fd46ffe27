/*
 * Loads the mall page's XAML-defined layout and adds no behaviour of its own.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MallAllPage : ContentPage
    {
        public MallAllPage()
        {
            InitializeComponent();
        }
    }
}
