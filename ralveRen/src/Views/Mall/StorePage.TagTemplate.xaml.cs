/*
 * Supplies a data template that shows each bound item as a small orange label with centered white
 * text.
 */
using System.Text.Json;
using System.ComponentModel.DataAnnotations;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Utility;

namespace ralveRen.Views.Mall {
	public partial class StorePage : ContentPage {

		private DataTemplate CreateTagTemplate() {
			// The factory runs for each displayed item, so items never share a label.
			return new DataTemplate(() => {
				var label = new Label {
					BackgroundColor = Color.Orange,
					TextColor = Color.White,
					FontSize = 12,
					Padding = new Thickness(6, 4),
					VerticalTextAlignment = TextAlignment.Center
				};
				// The path "." binds the whole item as the text, not a property of it.
				label.SetBinding(Label.TextProperty, ".");
				return label;
			});
		}
	}
}
