/*
 * Derives the player's gun level cap by multiplying current coins by a per-room rate, and uses
 * that cap to decide which guns are usable and where quick gun switching may go. The rates come
 * from common dictionary entry 1017, requested in init; its callback stores three per-room values
 * and fixes _rate for the room present at that moment. The limit-max gun and the unactive gun list
 * are cached lazily and cleared in init and leaveGame, so they are rebuilt from the room on next
 * access.
 */
using System.Collections.Generic;
using LanvoVex;

public class DataGunLimit : QWData.DataModule<DataGunLimit>
{
    //配置相关 当前房间炮筒上限数值(彈倍)
    /// <summary>
    /// 炮筒限制率
    /// </summary>
    public float rate
    {
        get
        {
            return _rate;
        }
    }

    /// <summary>
    /// Set only by ReqHuaweiRateCallback. It stays 0 until that callback runs, which makes
    /// myGunLevel 0.
    /// </summary>
    private float _rate;
    /// <summary>
    /// Rates keyed by room id; a key is written only when its string parses as a float, so an
    /// unparsable string leaves any earlier value for that key in place.
    /// </summary>
    private Dictionary<uint, float> _rateDict = new Dictionary<uint, float>();
    public bool canShowMessage;
    private tDictGun _limitMaxGun;
    private List<tDictGun> _unactiveGunList;

    /// <summary>
    /// 当前玩家炮筒级别
    /// </summary>
    public int myGunLevel
    {
        get
        {
            //理论上 UserData.coin 和 self.coin 会同步修改 除非不同房间用一个userdata 比如捕鱼和vip
            if (GameController.isInGame())
            {
                // Coins times rate, truncated toward zero: 5000 coins at rate 0.2 gives level
                // 1000.
                return (int)(QWData.DataModule<QWData.DataGame>.instance.room.getSelf().coin * rate);
            }
            else
            {
                return (int)(QWData.DataModule<QWData.DataUser>.instance.coin * rate);
            }

        }
    }

    //不保存数据
    /// <summary>
    /// 当前玩家炮筒上限
    /// </summary>
    public tDictGun limitMaxGun
    {
        get
        {
            // Computed from the level at first read and then reused until init, leaveGame or
            // checkNewAvailableGun replaces it, so later coin changes do not update it on their
            // own.
            if (this._limitMaxGun == null)
            {
                // 当前玩家开放的最高炮筒
                this._limitMaxGun = QWData.DataModule<QWData.DataGame>.instance.room.getSelfLimitMaxGun(myGunLevel);
            }



            return this._limitMaxGun;
        }
    }
    
    //不保存数据 需要获取
    /// <summary>
    /// 当前玩家未能玩到的炮筒列表
    /// </summary>
    private List<tDictGun> unactiveGunList
    {
        get
        {
            if (null == this._unactiveGunList)
            {          
                this._unactiveGunList = this.initUnActiveGunList();
            }

            return this._unactiveGunList;
        }
    }

    // 初始化
    public override void init()
    {

     
        base.init();
        this._unactiveGunList = null;
        this._limitMaxGun = null;
        this.canShowMessage = true;

        // The rates are filled in by ReqHuaweiRateCallback when this request delivers entry 1017.
        ValbeRo.ManagerBase<ValbeRo.DictCommenManager, IDictCommenManager>.instance.getDictCommen(1017u, ReqHuaweiRateCallback);
    }

    public override void leaveGame()
    {
        base.leaveGame();
        this._unactiveGunList = null;
        this._limitMaxGun = null;
    }

    /// <summary>
    /// 初始化下未可用的炮筒列表
    /// </summary>
    private List<tDictGun> initUnActiveGunList()
    {
        // Assigns the cache field directly as well as returning it, so the getter and this method
        // share one list.
        this._unactiveGunList = QWData.DataModule<QWData.DataGame>.instance.room.getSelfLimitGun(myGunLevel);

        if (null != this._unactiveGunList)
        {

            //可玩到的炮筒个数为0时，不能弹提示框
            if (this._unactiveGunList.Count == 0)
            {
                // With nothing left to unlock, the prompt flag is turned off; only init turns it
                // back on.
                this.canShowMessage = false;
            }else
        {
            //炮筒数量大于0的话，去掉当前最小炮筒
            tDictGun go = this._unactiveGunList.Find(x => x.Gun_ID == QWData.DataModule<QWData.DataGame>.instance.room.getSelfMinGun().Gun_ID);
            if (go != null)
            {
                    this._unactiveGunList.Remove(go);
            }
        }
        }

        return this._unactiveGunList;
    }

    /// <summary>
    /// 码表通道炮筒等级限制
    /// </summary>
    /// <param name="strValue"></param>
    private void setRateDict(uint key, string strValue)
    {
        float rate = 0f;

        if (float.TryParse(strValue, out rate)) {
            _rateDict[key] = rate;
        }
    }

    private float getRateDict(uint key)
    {
        if (_rateDict.ContainsKey(key))
            return _rateDict[key];
        return 0f;
    }

    private float getRate()
    {
        // Without a live room, the rate falls back to 0.
        if (SystemObjectEx.IsNullOrDestroyed(QWData.DataModule<QWData.DataGame>.instance.room))
            return 0f;
        return getRateDict(QWData.DataModule<QWData.DataGame>.instance.room.roomId);
    }

    //获取房间 当前玩家所能玩到的炮筒的最大ID
    public int getSelfLimitMaxGunId()
    {
        //判断已经初始化至捕鱼界面
        if (!GameController.isInGame())
            return -1;
        if(this.limitMaxGun != null)
        return this.limitMaxGun.Gun_ID;
        return -1;
    }

    /// <summary>
    /// 检查是否有新的可变炮筒
    /// </summary>
    /// <returns></returns>
    public bool checkNewAvailableGun()
    {
        //可变炮筒的列表不存在 直接返回false
        if (null == this.unactiveGunList)
        {
            return false;
        }
        
        //可变炮筒列表数量为0也直接返回false
        if (this.unactiveGunList.Count == 0)
        {
            return false;
        }
        // Only the first entry is tested, in the order the room returned the list.
        tDictGun theGun = this.unactiveGunList[0];
        bool isOk = !this.checkGunIsLimit(theGun);
        
        //查询到炮筒配置
        if (isOk)
        {
            // 1 重置要判断的炮筒 和 可开启最大炮筒
            this._limitMaxGun = QWData.DataModule<QWData.DataGame>.instance.room.getSelfLimitMaxGun(myGunLevel);
            this._unactiveGunList = QWData.DataModule<QWData.DataGame>.instance.room.getSelfLimitGun(myGunLevel);
        }

        return isOk;
    }

    //检验炮筒是否可玩到
    public bool checkGunIsLimit(tDictGun theGun)
    {
        // A null gun counts as limited. Example: at level 1000, a gun with Gun_level 1200 is
        // limited and one with 1000 is not.
        if (null == theGun || theGun.Gun_level > this.myGunLevel)
        {            
            return true;
        }
        else
        {           
            return false;
        }
    }

    //快捷回到可玩炮筒
    public bool changeNextGun()
    {
        tDictGun nextGun = this.getNextGun();

        // A next gun above the cap stops the switch and reports failure.
        if (nextGun != null && this.checkGunIsLimit(nextGun))
        {
            return false;
        }
        
        // When there is no next gun, including when there is no live self user, the switch wraps
        // to the minimum gun.
        if (nextGun == null)
        {
            //回到最小炮筒
            ChangeGunMgr.changeMinGun();

        }
        else
        {
            ChangeGunMgr.changeGun(nextGun.Gun_ID);
        }

        //反正默认成功确保弹购买气泡
        return true;
    }

    private tDictGun getNextGun()
    {

        QWData.IRoomUser self = QWData.DataModule<QWData.DataGame>.instance.room.getSelf();
        if (!SystemObjectEx.IsNullOrDestroyed(self))
        {
            return QWData.DataModule<QWData.DataGame>.instance.room.getSelfNextGun(self.curGun);
        }
        return null;
    }

    //快捷回到可玩炮筒
    public bool changePreGun()
    {
        tDictGun preGun = this.getPreGun();

        // A previous gun is switched to without any limit check.
        if (preGun != null)
        {
            ChangeGunMgr.changeGun(preGun.Gun_ID);
        }
        else
        {
            tDictGun maxGun = QWData.DataModule<QWData.DataGame>.instance.room.getSelfMaxGun();

            // checkGunIsLimit treats null as limited, so a missing max gun also returns false
            // before its Gun_ID is read.
            if (this.checkGunIsLimit(maxGun))
            {
                return false;
            }

            ChangeGunMgr.changeGun(maxGun.Gun_ID);
        }

        //反正默认成功确保弹购买气泡
        return true;
    }    

    private tDictGun getPreGun()
    {
        QWData.IRoomUser self = QWData.DataModule<QWData.DataGame>.instance.room.getSelf();

        if (!SystemObjectEx.IsNullOrDestroyed(self))
        {
            return QWData.DataModule<QWData.DataGame>.instance.room.getSelfPreGun(self.curGun);
        }
        return null;
    }

    //对电子 和 捕鱼场的炮筒倍率进行初始化
    private void ReqHuaweiRateCallback(FishStructs.COMMON_INFO commen)
    {
        // The three parameters are stored under three fixed room ids, and then _rate is taken for
        // whichever room is current at this moment.
        setRateDict(16781313u, commen.param1);
        setRateDict(16781314u, commen.param2);
        setRateDict(16781315u, commen.param3);
        _rate = getRate();
    }


}
