/*
 * Saves image bytes as a file in the public Pictures directory, or in a subfolder of it, then asks
 * the media scanner to index the file so it shows in galleries. Any exception is reported as a
 * "Hi" message carrying its text, and the method returns false; otherwise it returns true.
 */
using Android.Media;
using Android.OS;
using ralveRen.Services;
using Java.IO;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ralveRen.Droid.Services
{
    public class PhotoLibrary : IPhotoLibrary
    {
        public async Task<bool> SavePhotoAsync(byte[] data, string folder, string filename)
        {
            try
            {
                Java.IO.File picturesDir = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures);
                Java.IO.File folderDir = picturesDir;
                if (!string.IsNullOrEmpty(folder))
                {
                    folderDir = new Java.IO.File(picturesDir, folder);
                    // Mkdirs creates any missing parent folders and leaves a folder that already
                    // exists as it is.
                    folderDir.Mkdirs();
                }

                using (var bitmapFile = new Java.IO.File(folderDir, filename))
                {
                    bitmapFile.CreateNewFile();
                    using (var outputStream = new FileOutputStream(bitmapFile))
                    {
                        await outputStream.WriteAsync(data);
                    }
                    MediaScannerConnection.ScanFile(MainActivity.Instance, new string[] { bitmapFile.Path }, new string[] { "image/png", "image/jpeg","image/jpg" }, null);
                }
            }
            catch (Exception ex)
            {
                MessagingCenter.Send<object,string>(new object(), "Hi", "异常信息为：" + ex.Message);
                return false;
            }

            return true;
        }
    }
}
