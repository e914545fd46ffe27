/*
 * Rotates an advert carousel and turns menu and product taps into navigation. A repeating device
 * timer moves Index through the view model's adverts, wraps back to zero and scrolls Swiper to
 * that item. Each selection handler navigates, then clears the selection.
 */
using System.Linq;

using Xamarin.Forms;

using ralveRen.Models;
using ralveRen.ViewModels;
using System;

namespace ralveRen.Views.Mall
{
  public partial class SalesPage : ContentPage
  {
    public SalesViewModel viewModel;
    public int Index { get; set; }

    public SalesPage()
    {
      Index = 0;
      InitializeComponent();
      BindingContext = viewModel = new SalesViewModel();


      // The timer keeps firing for as long as ChangeItemFuc returns true, which it always does.
      Device.StartTimer(TimeSpan.FromSeconds(4), ChangeItemFuc);
    }

    bool ChangeItemFuc()
    {
      if (viewModel.Adverts.Count > 1)
      {
        Index++;


        // With three adverts, Index goes 1, 2, then 3 resets to 0.
        if (Index >= viewModel.Adverts.Count)
        {
          Index = 0;
        }

        Swiper.ScrollTo(Index, position: ScrollToPosition.Center);
      }
      return true;
    }


    public void Swiper_Tapped(object sender, EventArgs e)
    {

    }


    void Menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      var senders = sender as CollectionView;
      var current = e.CurrentSelection.FirstOrDefault() as Models.Menu;
      if (current != null)
      {
        Shell.Current.GoToAsync(current.Href);
      }

      // Clearing the selection lets the same item be tapped again. The resulting empty-selection
      // event finds no current item and so does not navigate.
      senders.SelectedItem = null;
    }


    void CurrentSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      var senders = sender as CollectionView;

      var current = e.CurrentSelection.FirstOrDefault() as Product;
      if (current != null)
      {
        Navigation.PushAsync(new ProductDetail(current.Id));
      }

      senders.SelectedItem = null;
    }
  }
}
