// Stand-in for the MediaManager plug-in (Plugin.MediaManager): the Android init the head calls.
// Nothing plays media here, so Init keeps nothing.
using Android.Content;

namespace MediaManager
{
    public interface IMediaManager { }

    public static class CrossMediaManager
    {
        public static IMediaManager Current { get; } = new Implementation();

        sealed class Implementation : IMediaManager { }
    }

    public static class MediaManagerExtensions
    {
        public static void Init(this IMediaManager mediaManager, Context context) { }
    }
}
