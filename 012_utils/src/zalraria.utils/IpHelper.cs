/*
 * Parses trimmed text into an IPAddress, returning null for empty or unparseable input.
 */
using System.Net;

namespace zalraria.utils
{
    public class IpHelper
    {
        public static IPAddress FromString(string ip)
        {
            if (string.IsNullOrEmpty(ip)) return null;
            IPAddress address;
            return IPAddress.TryParse(ip.Trim(), out address) ? address : null;
        }
    }
}
