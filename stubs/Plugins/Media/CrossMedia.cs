// Stand-in for Plugin.Media.CrossMedia (Xam.Plugin.Media): the entry point the app's pages use to pick photos.
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new FolderMedia();
    }
}
