/*
 * Callback delegates for the networking and data layer: CDN file downloads and HTTP results, a
 * parse outcome, backpack item and count updates, common info, match-room queries, numbered events
 * with an object parameter, and server connection.
 */
using System.Collections.Generic;

namespace ValbeRo
{
    public delegate void OnDownCdnFile(HttpResult ret, HttpFile file);
    public delegate void OnParseRet(bool ret);
    public delegate void OnRecDictCommenFunc(FishStructs.COMMON_INFO data);
    public delegate void OnRecItemCountFunc(uint num);
    public delegate void OnRecNewItemInfoFunc(BackpackItemInfo data);
    public delegate void OnRecNewIteminfosFunc(List<BackpackItemInfo> datas);
    public delegate void QueryMatchTypeCallbackFunc(List<QWData.MatchRoomData> matchList);
    public delegate void onEventFunc(int nEvent, object param);
    public delegate void onFuncConnect(ServInfo serv);
    public delegate void onHttpCallback(HttpResult ret, string result);
}
