/*
 * Xamarin.Forms store page, with markup compiled at build time, that Shell navigation fills
 * through a storeId query value mapped to StoreId.
 */
using ralveRen.ViewModels.Mall;
using Xamarin.Forms;
using System.Windows;

using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
    [QueryProperty("StoreId", "storeId")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StorePage : ContentPage
    {
        public StorePage()
        {
            // Builds the controls declared in the page's XAML, so it must run before any named
            // element is used.
            InitializeComponent();
        }

        public StorePage(string StoreId)
        {
            InitializeComponent();
        }
    }
}
