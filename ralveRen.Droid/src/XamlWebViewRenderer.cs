/*
 * Renders XamlWebView on Android and sizes the element to its page: after each page loads, the
 * element's HeightRequest is set to the web view's content height. OnElementChanged keeps the
 * current element and native control, and on first attachment installs a client that holds the
 * renderer; the client reads the element through it when a page finishes.
 */
using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.Webkit;
using ralveRen.Controls;
using ralveRen.Droid;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(XamlWebView), typeof(XamlWebViewRenderer))]
namespace ralveRen.Droid
{
    public class XamlWebViewRenderer : WebViewRenderer
    {
        class XamWebViewClient : WebViewClient
        {
            readonly XamlWebViewRenderer _renderer;

            public XamWebViewClient(XamlWebViewRenderer renderer)
            {
                _renderer = renderer;
            }

            public async override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                // The element shown when this page finished, even if the renderer is detached meanwhile.
                var xwebView = _renderer._xwebView;
                if (xwebView != null)
                {
                    int count = 10;

                    // While the content height reads 0, this waits 50 ms at a time, at most 10
                    // times (about half a second), then uses whatever height it has, even 0.
                    while (view.ContentHeight == 0 && count-- > 0)
                        await Task.Delay(50);

                    xwebView.HeightRequest = view.ContentHeight;
                }
            }
        }

        /// <summary>
        /// This renderer's element; its own client sets its height.
        /// </summary>
        XamlWebView _xwebView;
        Android.Webkit.WebView _webView;

        public XamlWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            _xwebView = e.NewElement as XamlWebView;
            _webView = Control;
            if (e.OldElement == null)
            {
                _webView.SetWebViewClient(new XamWebViewClient(this));
            }
        }
    }
}
