// Added: hands the code-built templates of ProductDetail.cs (picture) and ProductDetail.2 (comment
// row) to the views of ProductDetail.xaml, which binds them through these two properties.
using Xamarin.Forms;

namespace ralveRen.Views.Mall
{
    public partial class ProductDetail
    {
        public DataTemplate ImageTemplate => CreateImageItemTemplate();

        public DataTemplate CommentTemplate => new DataTemplate(new CommentItemTemplate().LoadDataTemplate);
    }
}
