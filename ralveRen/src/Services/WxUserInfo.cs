namespace ralveRen.Services
{
    /// <summary>
    /// Holder for the WeChat user's profile (WxInfo.wxUserInfo); nothing reads or fills it yet.
    /// </summary>
    public class WxUserInfo
    {
    }
}
