// Stands in for Xamarin.Forms.ExportRendererAttribute of Forms' Android platform: names the renderer
// the console platform creates for a Forms view (derives from the real Core HandlerAttribute).
using System;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
            // As in Forms: the first type is the view, the second its renderer.
            ViewType = handler;
            RendererType = target;
        }

        internal Type ViewType { get; }
        internal Type RendererType { get; }
    }
}
