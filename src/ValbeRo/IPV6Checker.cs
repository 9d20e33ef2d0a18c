/*
 * Checks whether name resolution returns IPv6 and classifies address strings. checkIsIPv6 resolves
 * a fixed host name and reports IPv6 only when the first returned address is IPv6. An empty result
 * gives false, and so does any resolution exception, which is also logged. isIPV4 and isIPV6 parse
 * the string and test its address family.
 */
using UnityEngine;
using ValbeRo;
using System;
using System.Net;
using System.Net.Sockets;

namespace ValbeRo
{
    public class IPV6Checker
    {

        static string TEST_WEBSITE = "www.sina.com";

        public static bool checkIsIPv6()
        {
            IPAddress addr;
            bool isIpv6 = false;
            try
            {
                IPAddress[] hostAddresses = Dns.GetHostAddresses(TEST_WEBSITE);
                if (hostAddresses.Length > 0)
                {
                    // Only the first address is checked, so a host that returns an IPv4 address
                    // before an IPv6 one counts as not IPv6.
                    addr = hostAddresses[0];

                    if (addr.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        isIpv6 = true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                Debug.LogError(ex.Message);
                return false;
            }
            return isIpv6;
        }


        public static bool isIPV4(string ip)
        {
            IPAddress addr = null;
            bool res = IPAddress.TryParse(ip, out addr);

            if (res && (addr.AddressFamily == AddressFamily.InterNetwork) )
                return true;

            return false;
        }

        public static bool isIPV6(string ip)
        {
            IPAddress addr = null;
            bool res = IPAddress.TryParse(ip, out addr);

            if (res && (addr.AddressFamily == AddressFamily.InterNetworkV6) )
                return true;

            return false;
        }
    }
}
