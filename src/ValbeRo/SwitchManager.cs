/*
 * Sends switch-flag requests to the update server or the game server. Each switch id and flag
 * received is added to the shared DataSwitch module, so later readers see the merged result from
 * both servers. On entering the hall, after the base step, it calls WriteDebug on that module.
 */
using ValbeRo;
using DaldaDor;
using QWData;
using UnityEngine;


namespace ValbeRo
{
    public class SwitchManager : ManagerBase<SwitchManager, ISwitchManager>, ISwitchManager
    {

        public void ReqUpdateServer()
        {
            ReqUpdateSwitchFlag req = ReqmsgBase.getNewItem<ReqUpdateSwitchFlag>();
            req.req();
        }

        public void ReqGameServer()
        {
            ReqGameSwitchFlag req = ReqmsgBase.getNewItem<ReqGameSwitchFlag>();
            req.req();
        }

        /// <summary>
        /// 处理收到的开关信息
        /// </summary>
        public void OnRecvSwitch(FishStructs.SwitchData[] data, SEVER_TYPE type)
        {
            // A null array adds nothing, so switches already stored stay as they were.
            if (!SystemObjectEx.IsNullOrDestroyed(data))
            {
                for (int i = 0; i < data.Length; i++)
                {
                    FishStructs.SwitchData item = data[i];
                    DataModule<DataSwitch>.instance.add(item.id, item.flag);
                }
            }
           
        }

        public override void enterHall()
        {
            base.enterHall();
            DataModule<DataSwitch>.instance.WriteDebug();
        }

    }
}
