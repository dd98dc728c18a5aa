// Stand-in for Java.Net.Socket (Mono.Android): a TCP client socket; Connect really connects, within the timeout.
using System;
using System.Net.Sockets;

namespace Java.Net
{
    /// <summary>
    /// Connect throws System.TimeoutException on timeout, where Java's Socket throws
    /// SocketTimeoutException.
    /// </summary>
    public class Socket : Java.Lang.Object
    {
        private TcpClient client = new TcpClient();

        public void Connect(InetSocketAddress endpoint, int timeout)
        {
            var connecting = client.ConnectAsync(endpoint.HostString, endpoint.Port);
            try
            {
                if (!connecting.Wait(timeout > 0 ? timeout : System.Threading.Timeout.Infinite))
                {
                    client.Close();
                    throw new TimeoutException("connect timed out");
                }
            }
            catch (AggregateException e)
            {
                throw e.GetBaseException();
            }
        }

        public void Close()
        {
            client.Close();
        }
    }
}
