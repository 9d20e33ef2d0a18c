/*
 * Caches common dictionary entries by type id and fetches missing ones from the game server. On a
 * cache hit the caller's callback runs at once. On a miss the callback is stored under its type id
 * and a request is sent. When the reply event arrives, each entry is cached, and its pending
 * callbacks run and are then dropped.
 */
using System.Collections.Generic;

namespace ValbeRo
{
    public class DictCommenManager : ManagerBase<DictCommenManager, IDictCommenManager>, IDictCommenManager
    {
        private Dictionary<uint, FishStructs.COMMON_INFO> _commenDict = new Dictionary<uint, FishStructs.COMMON_INFO>();
        /// <summary>
        /// Pending callbacks for each type id. Several callers waiting on the same id are combined
        /// into one multicast delegate.
        /// </summary>
        private Dictionary<uint, OnRecDictCommenFunc> _funcsDict = new Dictionary<uint, OnRecDictCommenFunc>();

        public override void init()
        {
            base.init();
            // This registration is what links the manager to the replies that RecvtDictCommen
            // broadcasts.
            EventSystem.register(Event_Commen.recvDictCommen, onRecvDictCommen);
        }

        public void getDictCommen(uint typeId, OnRecDictCommenFunc func)
        {
            FishStructs.COMMON_INFO comInfo = getDictFromLocal(typeId);
            if (comInfo != null)
            {
                if (func != null)
                {
                    func(comInfo);
                }
                else
                {
                    getDictFromSever(typeId);
                }
            }
            else
            {
                getDictFromSever(typeId, func);
            }
        }

        private FishStructs.COMMON_INFO getDictFromLocal(uint typeId)
        {
            if (_commenDict.ContainsKey(typeId))
            {
                return _commenDict[typeId];
            }
            return null;
        }

        public void getDictFromSever(uint typeId, OnRecDictCommenFunc func = null)
        {
            if (_commenDict.ContainsKey(typeId))
            {
                FishStructs.COMMON_INFO comInfo = _commenDict[typeId];
                if (func != null)
                    func(comInfo);
            }
            else
            {
                // Every miss sends a request even if one for that id is already pending. Two calls
                // made before the reply send two requests but share one callback chain.
                if (!_funcsDict.ContainsKey(typeId))
                {
                    _funcsDict[typeId] = func;
                }
                else
                {
                    _funcsDict[typeId] += func;
                }
                DaldaDor.ReqtDictCommen.sendReq(typeId);
            }
        }

        private void onRecvDictCommen(int id, object parm)
        {
            // Only an exact List<COMMON_INFO> payload is accepted; any other payload type is
            // ignored.
            if (parm.GetType() != typeof(List<FishStructs.COMMON_INFO>)) return;
            List<FishStructs.COMMON_INFO> comInfos = parm as List<FishStructs.COMMON_INFO>;

            foreach (FishStructs.COMMON_INFO com in comInfos)
            {
                // The cache is created with the manager; this only guards against a null one.
                if (_commenDict == null)
                {
                    _commenDict = new Dictionary<uint, FishStructs.COMMON_INFO>();
                }

                _commenDict[com.id] = com;

                if (_funcsDict.ContainsKey(com.id))
                {
                    OnRecDictCommenFunc func = _funcsDict[com.id];
                    if (func != null)
                        func(com);
                    // Because the callbacks are removed after they run, a second reply for the
                    // same id finds none and only refreshes the cache.
                    _funcsDict.Remove(com.id);
                }
            }
        }
    }
}
