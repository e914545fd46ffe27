// Stand-in for Plugin.Media.Abstractions (Xam.Plugin.Media): IMedia, PickMediaOptions, PhotoSize and MediaFile,
// only the members the app calls.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        Task<bool> Initialize();

        /// <summary>The picked photo, or null when the pick is cancelled.</summary>
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options);
    }

    public enum PhotoSize
    {
        Small,
        Medium,
        Full
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path ?? throw new ArgumentNullException(nameof(path));
        }

        public string Path { get; }

        /// <summary>A new read stream over the picked file on each call.</summary>
        public Stream GetStream() => File.OpenRead(Path);
    }
}
