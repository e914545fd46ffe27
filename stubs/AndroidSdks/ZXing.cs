// Stand-in for ZXing.Net.Mobile (the barcode scanner) on Android: the Forms init the head calls.
// Nothing is scanned here, so Init has nothing to set up.
namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init() { }
    }
}

namespace ZXing.Net.Mobile.Android
{
    // The head imports this namespace; the scanner's permission helper is its type (no member is called).
    public static class PermissionsHandler { }
}
