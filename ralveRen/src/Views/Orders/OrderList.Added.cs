// Added: the template loaders that OrderList.Layout (InitializeComponent) and the `OrderTemplate` row of OrderList.OrderTemplate
// name but no file defines. The status chip is OrderList.StatusTemplate's CreateItemTemplate, the order line is
// OrderList.OrderItemTemplate's OrderItemTemplate.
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
            return new OrderTemplate { root = this, parentValues = new object[] { OrderCtl, this } }.LoadDataTemplate();
        }

        private sealed partial class OrderTemplate
        {
            public OrderList root;
            public object[] parentValues;
        }

        private sealed class OrderItemsTemplate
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
