/*
 * Platform contract for showing a text alert, with a long and a short duration.
 */
namespace ralveRen.Services
{
    public interface IMessage
    {
        void LongAlert(string message);

        void ShortAlert(string message);
    }
}
