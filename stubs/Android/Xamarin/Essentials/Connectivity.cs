// Stand-in for Xamarin.Essentials.Connectivity: the device's network state (its network is up).
namespace Xamarin.Essentials
{
    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess
        {
            get { return NetworkAccess.Internet; }
        }
    }
}
