/*
 * Internal factory that produces IRecvMsg instances through a parameterless create method.
 */
namespace ValbeRo {
    internal interface IRecvMsgFactory {
        IRecvMsg create();

    }
}
