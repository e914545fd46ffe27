/*
 * WebView subclass with an empty constructor, adding no behavior to the base view.
 */
using Xamarin.Forms;
using Xamarin.Essentials;

namespace ralveRen.Controls
{
    public class XamlWebView : WebView
    {
        public XamlWebView()
        {
           
        }
    }
}
