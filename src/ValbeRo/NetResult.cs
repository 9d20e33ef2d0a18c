/*
 * Internal struct that pairs a server's ServInfo with an error message string.
 */
namespace ValbeRo {
    struct NetResult{
        public ServInfo server;
        public string strErrMsg;
    }
}
