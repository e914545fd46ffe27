/*
 * Platform contract that starts a payment from a single request string.
 */
namespace ralveRen.Services
{
    public interface IAliPay
    {
        void AliPayment(string req);
    }
}
