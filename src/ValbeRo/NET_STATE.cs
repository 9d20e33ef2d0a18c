/*
 * Connection states, running from not connected through established, disconnected and closed.
 */
namespace ValbeRo {
    public enum NET_STATE {
        NOTCONNT,
        CONNECTING,
        CONNECTSUCC,
        CONNECTFAILED,
        ESTABLISHED,
        DISCONNECT,
        CLOSED,
    }
}
