/*
 * Builds a data template that shows each bound item as a cropped image loaded from a web address.
 */
using Xamarin.Forms;

namespace ralveRen.Views.Mall {
	public partial class ProductDetail : ContentPage {
		private DataTemplate CreateImageItemTemplate ()
		{
		return new DataTemplate(() => {
			var image = new Image { Aspect = Aspect.AspectFill };
			// The "." path binds the item itself, whose text is appended to a fixed host prefix.
			image.SetBinding(Image.SourceProperty, new Binding(".", stringFormat: "https://images.example{0}"));
			return image;
		});
		}
	}
}
