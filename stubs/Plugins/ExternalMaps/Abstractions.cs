// Stand-in for Plugin.ExternalMaps.Abstractions (Xam.Plugin.ExternalMaps): IExternalMaps and NavigationType,
// only what the app calls.
using System.Threading.Tasks;

namespace Plugin.ExternalMaps.Abstractions
{
    public enum NavigationType
    {
        Default
    }

    public interface IExternalMaps
    {
        Task<bool> NavigateTo(string name, double latitude, double longitude, NavigationType navigationType = NavigationType.Default);
    }
}
