/*
 * Plain data holder with three string properties: Memo, ResultStatus and Result.
 */
namespace ralveRen.Services
{
    public class AliPayResponse
    {
        public string Memo { get; set; }

        public string ResultStatus { get; set; }

        public string Result { get; set; }

    }
}
