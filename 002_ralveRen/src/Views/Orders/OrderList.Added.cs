// Added: the template loaders that OrderList.2 (InitializeComponent) and the `ci` row of OrderList.4
// name but no file defines. The status chip is OrderList.3's CreateItemTemplate, the order line is
// OrderList.6's OrderItemTemplate.
namespace ralveRen.Views.Orders
{
    public partial class OrderList
    {
        object LoadStatusTemplate()
        {
            return CreateItemTemplate().CreateContent();
        }

        object LoadOrderTemplate()
        {
            return new ci { root = this, parentValues = new object[] { OrderCtl, this } }.LoadDataTemplate();
        }

        private sealed partial class ci
        {
            public OrderList root;
            public object[] parentValues;
        }

        private sealed class cj
        {
            public OrderList root;
            public object[] parentValues;

            internal object LoadDataTemplate()
            {
                return new OrderTemplates.OrderItemTemplate().LoadDataTemplate();
            }
        }
    }
}
