/*
 * Address family: IPv4, IPv6 or unknown, implicitly 0, 1 and 2.
 */
using UnityEngine;

namespace ValbeRo {
    public enum IP_FAMILY
    {
        IP_V4,
        IP_V6,
        IP_UNKOWN,
    }

}
