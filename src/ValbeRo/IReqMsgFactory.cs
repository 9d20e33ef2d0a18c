/*
 * Factory contract whose getMsg returns a ReqmsgBase request message.
 */
namespace ValbeRo {
    public interface IReqMsgFactory {
        ReqmsgBase getMsg();
    }
}
