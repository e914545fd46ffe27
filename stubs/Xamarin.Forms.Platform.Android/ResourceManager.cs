// Stands in for Forms' Android ResourceManager.GetBitmap: no drawables are packed with the console
// app, so, as Android's BitmapFactory does for a resource that is not there, it returns null.
using global::Android.Content.Res;
using global::Android.Graphics;

namespace Xamarin.Forms.Platform.Android
{
    public static class ResourceManager
    {
        public static Bitmap GetBitmap(this Resources resource, string name) => null;
    }
}
