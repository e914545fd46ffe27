// Added: the field that the code-built item row of OrderPage.ItemTemplate reads; OrderPage hands that row to ItemCtl,
// whose XAML item template is empty.
namespace ralveRen.Views.Orders
{
    public partial class OrderPage
    {
        private sealed partial class OrderItemTemplate
        {
            public object[] parentValues;
        }
    }
}
