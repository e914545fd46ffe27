/*
 * Platform contract to save photo bytes under a folder and file name, reporting success as a bool.
 */
using System.Threading.Tasks;

namespace ralveRen.Services
{
    public interface IPhotoLibrary
    {
        Task<bool> SavePhotoAsync(byte[] data, string folder, string filename);
    }
}
