// Stand-in for Xamarin.Essentials.NetworkAccess.
namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Internet = 4
    }
}
