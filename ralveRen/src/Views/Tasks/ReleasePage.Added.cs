// Added: the named fields that ReleasePage.xaml.cs (the code-built InitializeComponent) assigns and
// ReleaseSlot.xaml.cs uses, and the photo tile loader it names. The tile is the 105x105 Link image of
// ReleasePage.2 (left out of the build: its template property clashes with this loader's name).
using Xamarin.Forms;

namespace ralveRen.Views.Tasks
{
    public partial class ReleasePage
    {
        private ToolbarItem Next;
        private Image Thumb;
        private Entry Caption;
        private Entry Count;
        private Entry BthTxt;
        private Entry Special;
        private Picker Limit;
        private Picker Level;
        private DatePicker EndDatePicker;
        private CheckBox BathChk;
        private Editor Describe;
        private CollectionView Photo;

        private sealed class PhotoItemTemplate
        {
            internal object[] parentValues;
            internal ReleasePage root;

            internal object LoadDataTemplate()
            {
                var image = new Image { Aspect = Aspect.AspectFill };
                image.SetBinding(Image.SourceProperty, "Link");
                var grid = new Grid { WidthRequest = 105, HeightRequest = 105 };
                grid.Children.Add(image);
                return grid;
            }
        }
    }
}
