// Added: hands the code-built templates of ProductDetail.cs (picture) and ProductDetail.CommentTemplate (comment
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
