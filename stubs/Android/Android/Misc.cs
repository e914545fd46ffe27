// Stand-in for Mono.Android's Android.Util (Log, Pair), Android.Graphics (Bitmap, Color), Android.Media
// (MediaScannerConnection), Android.Webkit (WebView, WebViewClient), and the namespaces ralveRen.Droid only names
// in using directives (Android.Net.Http, Android.Text, Android.Text.Style).
// Log writes "D/tag: message" to the console's error stream (logcat); the media scan is only logged.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/Log", DoNotGenerateAcw = true)]
    public sealed class Log : Java.Lang.Object
    {
        public static int Debug(string tag, string msg)
        {
            var line = $"D/{tag}: {msg}";
            Console.Error.WriteLine(line);
            return line.Length;
        }
    }

    [Register("android/util/Pair", DoNotGenerateAcw = true)]
    public class Pair : Java.Lang.Object
    {
        protected Pair(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Graphics
{
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static implicit operator int(Color color) => color.argb;
    }
}

namespace Android.Media
{
    [Register("android/media/MediaScannerConnection", DoNotGenerateAcw = true)]
    public class MediaScannerConnection : Java.Lang.Object
    {
        public static void ScanFile(Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
        {
            // The mime types and the callback are ignored, so OnScanCompleted never runs, whereas
            // Android reports each scanned file to the callback.
            foreach (var path in paths ?? Array.Empty<string>())
                Util.Log.Debug("MediaScanner", "scanned " + path);
        }

        [Register("android/media/MediaScannerConnection$OnScanCompletedListener", "", "")]
        public interface IOnScanCompletedListener : IJavaObject
        {
        }
    }
}

namespace Android.Webkit
{
    [Register("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    // No renderer behind it: loading a page finishes at once and its content height counts its lines.
    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : Android.Widget.FrameLayout
    {
        WebViewClient client;

        public WebView(Context context) : base(context) { }

        public int ContentHeight { get; private set; }

        public virtual void SetWebViewClient(WebViewClient client) => this.client = client;

        public virtual void LoadUrl(string url) => Finish(url, 1);

        public virtual void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
            => Finish(baseUrl, (data ?? "").Split('\n').Length);

        void Finish(string url, int lines)
        {
            ContentHeight = 20 * lines;
            // OnPageFinished runs synchronously inside the load call, whereas Android raises it
            // later, after the page has rendered.
            client?.OnPageFinished(this, url);
        }
    }
}

namespace Android.Net.Http
{
    [Register("android/net/http/SslError", DoNotGenerateAcw = true)]
    public class SslError : Java.Lang.Object
    {
    }
}

namespace Android.Text
{
    [Register("android/text/TextUtils", DoNotGenerateAcw = true)]
    public class TextUtils : Java.Lang.Object
    {
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
    public abstract class CharacterStyle : Java.Lang.Object
    {
    }
}
