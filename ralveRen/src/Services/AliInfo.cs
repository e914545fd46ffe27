/*
 * Holds one shared AsyncMsg, am_PayResult, reachable from anywhere as a static.
 */
namespace ralveRen.Services
{
    public static class AliInfo  {

        public static  AsyncMsg am_PayResult = new AsyncMsg();

    }
}
