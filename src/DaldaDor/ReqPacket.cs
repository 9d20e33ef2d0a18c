using System.Collections.Generic;

using QWData;
using ValbeRo;
using FishStructs;


public class ReqHitFishs : ReqmsgBase
{
    static int s_maxCatchFishCount = 5;
    int _count = 0;
    FishStructs.HitFishRequest _req = new FishStructs.HitFishRequest();
    public ReqHitFishs() { msg = _req; }

    /// <summary>
    /// hit fish
    /// </summary>
    public void addFish(GameFish fish)
    {
        FishStructs.FishData hitfishdata = new FishStructs.FishData();

        if (fish == null)
        {
            return;
        }

        if (fish.data == null)
        {
            return;
        }

        if (_count >= s_maxCatchFishCount)
        {
            return;
        }

        if (fish.fishType == FishType.Normal)
        {
            hitfishdata = new FishStructs.FishData();
            hitfishdata.fishid = fish.data.id;
            _req.fishdata.Add(hitfishdata);
            _count++;
        }
        else if (fish.fishType == FishType.Group)
        {
            hitfishdata = new FishStructs.FishData();
            hitfishdata.fishid = fish.data.id;
            _req.fishdata.Add(hitfishdata);
            _count++;
        }
        else if (fish.fishType == FishType.Fullscreen)
        {
            _req.fishscreendata = fish.data.id;

            int count = 0;
            List<GameFish> allFishs = new List<GameFish>();
            GameController.getSceneMgr().FishMgr.getInFullscreenFish(ref allFishs);
            count = allFishs.Count;

            for (int i = 0; i < count; i++)
            {
                hitfishdata = new FishStructs.FishData();
                hitfishdata.fishid = allFishs[i].data.id;
                _req.fishdata.Add(hitfishdata);
            }

            _count++;
        }
        else if (fish.fishType == FishType.TypeBomb)
        {
            _req.fishtypedata = fish.data.id;
            List<IGameFish> fishes = GameController.getSceneMgr().FishMgr.getTypeFishes(fish.data.config.Target);
            foreach (var f in fishes)
            {
                FishStructs.FishData fishData = new FishStructs.FishData();
                fishData.fishid = f.data.id;
                _req.fishtypeid.Add(fishData);
            }
            _count++;
        }
        else if (fish.fishType == FishType.FreezenBomb)
        {
            _req.fishscreendata = fish.data.id;
            _count++;
        }
        else if (fish.fishType == FishType.Card)
        {
            _req.fishbilldata = fish.data.id;
            _count++;
        }
        else if (fish.fishType == FishType.Chest)
        {
            _req.fishbilldata = fish.data.id;
            _count++;
        }
    }


    #region

    public bool sendReq(uint index)
    {
        if (_count < 1)
        {
            return false;
        }

#if ENABLE_DEBUG_WINDOW
        _req.is_robot = 0;
#else
        _req.is_robot = 0;
#endif

        _req.uin = DataModule<DataUser>.instance.uin;
        _req.order = index;

        return send(ValbeRo.SEVER_TYPE.GAME_SERVER);
    }

    #endregion
}

namespace DaldaDor
{
    public class ReqLockFish : ReqmsgBase
    {
        public void Req(uint id)
        {
            FishStructs.protoUserTrackFishNotify msg = new FishStructs.protoUserTrackFishNotify();
            msg.uin = DataModule<DataUser>.instance.uin;
            msg.fishInsId = id;

            send(msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }
    }

    public class ReqQuitRoom : ReqmsgBase
    {
        private FishStructs.OutGameRequest _msg = new FishStructs.OutGameRequest();

        private void quit()
        {
            send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);

            if (DataModule<DataVipRoomTable>.instance.curVipRoom.isvalid())
            {
                DataModule<DataVipRoomTable>.instance.curVipRoom.isUserQuitGameRoom = true;
            }
        }

        public static void sendRequest()
        {
            ReqQuitRoom req = new ReqQuitRoom();
            req.quit();
        }
    }

    public class ReqShoot : ReqmsgBase
    {
        public void req(float x, float y, uint order)
        {
            FishStructs.ShootRequest msg = new FishStructs.ShootRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            msg.is_robot = 0;

            msg.order = order;
            msg.x = (int)(x * 10000);
            msg.y = (int)(y * 10000);
            send(msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }
    }
    
    public class ReqSyncScene : ReqmsgBase
    {
        private FishStructs.SyncSceneRequest _msg = new FishStructs.SyncSceneRequest();

        private void sendReq()
        {
            IRoomInfo roominfo = DataModule<DataGame>.instance.room;
            if (SystemObjectEx.IsNullOrDestroyed(roominfo))
                return;

            _msg.uin = DataModule<DataUser>.instance.uin;
            _msg.roomId = roominfo.roomId;
            _msg.tableId = 0;

            send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }

        public static void sendRequest()
        {
            ReqSyncScene req = new ReqSyncScene();
            req.sendReq();
        }
    }
}
