/*
 * Xamarin.Forms content page, constructed with a Guid, that builds its compiled XAML layout.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Tasks
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewTaskPage : ContentPage
    {
        public ViewTaskPage(Guid id)
        {
            // Creates the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
