/*
 * Collects named debug values for one group and pushes them to the SRDebugManager under GroupName.
 * Adding and replacing data does nothing unless ClientInfo.enableSRDebug is set, and the
 * dictionary is only created on the first add. AddData only stores a value, so WriteDebug must be
 * called afterwards, while AddDataFresh stores and writes in one step.
 */
using System.Collections.Generic;

namespace ValbeRo
{
    public class SRDebugDataGroup
    {
        public string GroupName;
        /// <summary>
        /// Stays unset until AddData, AddDataFresh or SetData runs. WriteDebug returns early while
        /// it is missing.
        /// </summary>
        private Dictionary<string, object> _dataList;

        public SRDebugDataGroup(string groupName)
        {
            GroupName = groupName;
        }
        
        public void AddData(string key, object data)
        {
            if (!Singleton<ClientInfo>.instance.enableSRDebug)
            {
                return;
            }
            if (SystemObjectEx.IsNullOrDestroyed(_dataList))
            {
                _dataList = new Dictionary<string, object>();
            }

            // The indexer overwrites a duplicate key, so only the latest value per key is kept.
            _dataList[key] = data;
        }

        public void AddDataFresh(string key, object data)
        {
            if (!Singleton<ClientInfo>.instance.enableSRDebug)
            {
                return;
            }
            if(SystemObjectEx.IsNullOrDestroyed(_dataList))
            {
                _dataList = new Dictionary<string, object>();
            }            
            _dataList[key] = data;
            WriteDebug();
        }
        
        public void SetData(Dictionary<string, object> dataList)
        {
            if (!Singleton<ClientInfo>.instance.enableSRDebug)
            {
                return;
            }
            // Keeps the caller's dictionary reference itself, so later changes the caller makes
            // show up in the next WriteDebug.
            _dataList = dataList;
        }
        
        public void clear()
        {
            // Unlike the add methods, clear is not gated by enableSRDebug. It removes the group
            // and empties the dictionary in place, which also empties a dictionary passed to
            // SetData.
            if(!StringTools.IsNullOrEmpty(GroupName))
            {
                ManagerBase<SRDebugManager, ISRDebugManager>.instance.RemoveGroup(GroupName);
            }
            if(!SystemObjectEx.IsNullOrDestroyed(_dataList))
            {
                _dataList.Clear();
            }
        }

        public void WriteDebug()
        {
            if (!Singleton<ClientInfo>.instance.enableSRDebug)
            {
                return;
            }
            if(SystemObjectEx.IsNullOrDestroyed(_dataList))
            {
                return;
            }
            // Removes the group first and then adds every current pair under GroupName, so one
            // call sends the whole dictionary rather than just the changed keys.
            ManagerBase<SRDebugManager, ISRDebugManager>.instance.RemoveGroup(GroupName);
            foreach (KeyValuePair<string, object> pair in _dataList)
            {
                ManagerBase<SRDebugManager, ISRDebugManager>.instance.AddSystemInfo(pair.Key.ToString(),
                    pair.Value, GroupName);
            }
        }
    }

}
