// Stands in for the renderer base classes of Forms' Android platform (ElementChangedEventArgs,
// FormsViewGroup, VisualElementRenderer, ViewRenderer, WebViewRenderer) and for the part of the
// platform that creates the [ExportRenderer] renderer of each view shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using global::Android.Content;
using AView = global::Android.Views.View;
using AWebView = global::Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Renderer base classes let a renderer follow its element and size its native control to its
    /// own bounds. RendererHost maps a shown Forms view to the renderer type that an ExportRenderer
    /// registers for it, and creates and attaches that renderer once per view. SetElement moves the
    /// PropertyChanged subscription from the old element to the new one before raising
    /// OnElementChanged. The web view renderer queues a load of its source on the main thread after
    /// it is attached and whenever the source changes.
    /// </summary>
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; }
        public TElement OldElement { get; }
    }

    public class FormsViewGroup : global::Android.Views.ViewGroup
    {
        public FormsViewGroup(Context context) : base(context) { }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }

    internal interface IConsoleRenderer
    {
        void SetElement(VisualElement element);
    }

    public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IConsoleRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context) { }

        public TElement Element { get; private set; }

        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null)
                old.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        void IConsoleRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e) => base.OnElementChanged(e);

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            if (Control == null)
                return;
            Control.Measure(MeasureSpec.MakeMeasureSpec(r - l, global::Android.Views.MeasureSpecMode.Exactly),
                MeasureSpec.MakeMeasureSpec(b - t, global::Android.Views.MeasureSpecMode.Exactly));
            Control.Layout(0, 0, r - l, b - t);
        }
    }

    // Creates the native WebView and loads the element's source into it after the element is
    // attached (a page loads asynchronously on a phone), and again when the source changes.
    public class WebViewRenderer : ViewRenderer<WebView, AWebView>
    {
        public WebViewRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(new AWebView(Context));
            if (e.NewElement != null)
                Device.BeginInvokeOnMainThread(Load);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == WebView.SourceProperty.PropertyName)
                Device.BeginInvokeOnMainThread(Load);
        }

        void Load()
        {
            switch (Element?.Source)
            {
                case UrlWebViewSource url:
                    Control.LoadUrl(url.Url);
                    break;
                case HtmlWebViewSource html:
                    Control.LoadDataWithBaseURL(html.BaseUrl ?? "file:///android_asset/", html.Html, "text/html", "UTF-8", null);
                    break;
            }
        }
    }

    // For each view shown, creates once the renderer that an [ExportRenderer] names for its type
    // (or nearest base type), passing the activity as Context, attaches the view and lays it out on
    // the whole screen, as Android's platform does.
    internal sealed class RendererHost
    {
        static readonly object None = new object();
        Dictionary<Type, Type> registered;
        readonly Context context;
        readonly ConditionalWeakTable<View, object> renderers = new ConditionalWeakTable<View, object>();

        public RendererHost(Context context) => this.context = context;

        public void Attach(View view)
        {
            if (renderers.TryGetValue(view, out _))
                return;
            registered ??= AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => a.GetCustomAttributes(typeof(ExportRendererAttribute), false).Cast<ExportRendererAttribute>())
                .GroupBy(a => a.ViewType).ToDictionary(g => g.Key, g => g.Last().RendererType);
            Type rendererType = null;
            for (var type = view.GetType(); type != null && rendererType == null; type = type.BaseType)
                registered.TryGetValue(type, out rendererType);
            renderers.Add(view, None);
            if (rendererType == null)
                return;
            try
            {
                var renderer = Activator.CreateInstance(rendererType, context);
                // After SetElement, this stub lays a created renderer out at a fixed 1080 by 1920
                // pixels, while Android's platform sizes a renderer to the space the device
                // actually gives it.
                renderers.AddOrUpdate(view, renderer);
                ((IConsoleRenderer)renderer).SetElement(view);
                ((AView)renderer).Layout(0, 0, 1080, 1920);
            }
            catch (Exception e)
            {
                var error = e is System.Reflection.TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                ConsolePlatform.Note("! " + rendererType.Name + " failed: " + error.GetType().Name + ": " + error.Message);
            }
        }
    }
}
