/*
 * Data holder for four string payment fields: TimeStamp, NonceStr, Package and PaySign.
 */
namespace ralveRen.Services
{
    public class PayUnified
    {
        public string TimeStamp { get; set; }

        public string NonceStr { get; set; }

        public string Package { get; set; }

        public string PaySign { get; set; }

    }
}
