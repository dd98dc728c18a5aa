// Stand-in for Java.Net.InetSocketAddress (Mono.Android): a host name and port.
namespace Java.Net
{
    public class InetSocketAddress : Java.Lang.Object
    {
        public InetSocketAddress(string hostname, int port)
        {
            HostString = hostname;
            Port = port;
        }

        public string HostString { get; private set; }

        public int Port { get; private set; }
    }
}
