/*
 * Loads the page's XAML at runtime, wires named elements into fields, and builds an item template
 * that shows each bound item's image. The named fields stay null until __InitComponentRuntime has
 * run.
 */
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Mall
{
    public partial class StorePage : ContentPage
    {
        private ToolbarItem Nav;
        private ToolbarItem Fav;
        private CarouselView Swiper;
        private TapGestureRecognizer PhoneCall;
        private CollectionView ProductCtl;
        private TapGestureRecognizer Pub;
        private CollectionView ComList;
        

        private void __InitComponentRuntime()
        {
            // The XAML must be loaded first, because FindByName only finds names registered by
            // that load; a missing name leaves its field null, while a wrong element type throws
            // on the cast.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::ralveRen.Views.Mall.StorePage));
            Nav = (global::Xamarin.Forms.ToolbarItem)this.FindByName("Nav");
            Fav = (global::Xamarin.Forms.ToolbarItem)this.FindByName("Fav");
            Swiper = (global::Xamarin.Forms.CarouselView)this.FindByName("Swiper");
            PhoneCall = (global::Xamarin.Forms.TapGestureRecognizer)this.FindByName("PhoneCall");
            ProductCtl = (global::Xamarin.Forms.CollectionView)this.FindByName("ProductCtl");
            Pub = (global::Xamarin.Forms.TapGestureRecognizer)this.FindByName("Pub");
            ComList = (global::Xamarin.Forms.CollectionView)this.FindByName("ComList");
        }

        private DataTemplate CreateImageTemplate()
        {
            return new DataTemplate(() =>
            {
                // AspectFill fills the whole image area, cropping edges instead of letterboxing.
                var image = new Image { Aspect = Aspect.AspectFill };
                // Each item's Link value is placed after a fixed host, so a Link of "/a.png" is
                // appended to that base.
                image.SetBinding(Image.SourceProperty, new Binding("Link", stringFormat: "https://store.example{0}"));
                return image;
            });
        }
    }
}
