// Stand-in for the phone's photo gallery behind Plugin.Media: the "picked" photo is the first image file
// (.png, .jpg, .jpeg, by name) in the folder named by the RALVEREN_PHOTOS environment variable.
// With the variable unset, the folder missing or holding no image, the pick answers null, as a cancelled pick.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    internal sealed class FolderMedia : IMedia
    {
        public const string FolderVariable = "RALVEREN_PHOTOS";

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options)
        {
            var folder = Environment.GetEnvironmentVariable(FolderVariable);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return Task.FromResult<MediaFile>(null);

            var path = Directory.EnumerateFiles(folder)
                .Where(IsImage)
                .OrderBy(p => Path.GetFileName(p), StringComparer.Ordinal)
                .FirstOrDefault();
            return Task.FromResult(path == null ? null : new MediaFile(path));
        }

        private static bool IsImage(string path)
        {
            var ext = Path.GetExtension(path);
            return ext.Equals(".png", StringComparison.OrdinalIgnoreCase)
                || ext.Equals(".jpg", StringComparison.OrdinalIgnoreCase)
                || ext.Equals(".jpeg", StringComparison.OrdinalIgnoreCase);
        }
    }
}
