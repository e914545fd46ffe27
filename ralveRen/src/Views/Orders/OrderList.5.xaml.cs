using ralveRen.Models;
using ralveRen.Objects;
using ralveRen.ViewModels.Orders;
using System.Text.Json; 
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Models;
using ralveRen.Controls;

namespace ralveRen.Views.Orders
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OrderList : ContentPage
	{
	}
}
