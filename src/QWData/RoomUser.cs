/*
 * Holds one seated player's state in a room: identity, seat, gun, currencies and lock-on target.
 * Which currency counts as the balance is decided by DataGame's isConsumeGold flag at each call:
 * coin when it is set, score otherwise. So curBalance, addBalance, subBalance and shoot all use
 * the same field for a given mode. Setting gunid loads the gun's dictionary config, whose
 * Gun_level is the cost of one shot; canShoot checks that cost against the balance before shoot
 * deducts it.
 */
using UnityEngine;
using LanvoVex;
using ValbeRo;

namespace QWData
{
    public class RoomUser : IRoomUser
	{
		private UserSeat _seat;
        private bool _isSelf;
        private uint _uin;
        private string _name;
        private uint _gunid;
        private SeatGunType _gunType;
        private UserGunSkin _gunSKin;
        private uint _coin;
        private uint _diamond;
        private uint _score;
        /// <summary>
        /// Stays null until gunid is first assigned a new value, and canShoot refuses to fire while
        /// it is null.
        /// </summary>
        private tDictGun _curGuncConfig;
        private uint _userLevel;
        private uint _vipLevel;
        private uint _lockFishId;
        private bool _isLocking;
        private bool _showGunButton;
        private bool _isLeft;        
        
        public UserSeat seat
		{
			get { return _seat; }
			set { _seat = value; }
		}

        public bool isSelf { get {  return _isSelf;} }

		public uint uin {
            get {  return _uin;}
            set {
                _uin = value;
                // _isSelf is recomputed by comparing with the local user's uin on each assignment,
                // so isSelf is only meaningful after uin has been set.
                _isSelf = DataModule<DataUser>.instance.uin == _uin;
            } 
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public uint gunid
        {
            get { return _gunid; }

            set
            {
                // An unchanged id returns early, so the config lookup runs only when the id
                // differs from the stored one.
                if (_gunid == value) return;
                _gunid = value;
                _curGuncConfig = ManagerBase<DictManager, IDictManager>.instance.getConfigById<tDictGun>(tDictGun.ItemDefine.Gun_ID, value);
            }
        }

        public UserGunSkin gunSKin { get { return _gunSKin; } }

        public SeatGunType gunType
        {
            get { return _gunType; }
            set { _gunType = value; }
        }

        public SeatGunSkinType gunSkinType {
            // A missing skin reads as None, which matches the setter storing null for None.
            get { return SystemObjectEx.IsNullOrDestroyed(_gunSKin) ? SeatGunSkinType.None : _gunSKin.gunSkinType;}
            set
            {
                // None drops the skin; any other type replaces it with a fresh UserGunSkin rather
                // than changing the existing one.
                if (value == SeatGunSkinType.None)
                {
                    _gunSKin = null;
                }
                else
                {
                    _gunSKin = new UserGunSkin();
                    _gunSKin.gunSkinType = value;
                }
            }
        }

        public uint coin { get { return _coin; } set { _coin = value;} }

        public uint diamond { get { return _diamond; } set { _diamond = value; } }

        public uint score { get { return _score; } set { _score = value;} }

        public tDictGun curGun { get { return _curGuncConfig; } }

        public uint userLevel { get { return _userLevel; } set { _userLevel = value; } }

        public uint vipLevel { get { return _vipLevel; } set { _vipLevel = value; } }

        /// <summary>
        /// Lottery comes from the local user's data only for the self seat; every other seat
        /// reports 0.
        /// </summary>
        public uint userLottery { get { return _isSelf ? DataModule<DataUser>.instance.lottery : 0; } }

        public uint curBalance {
            get
            {
                return DataModule<DataGame>.instance.isConsumeGold ? _coin : _score;
            }
        }

        /// <summary>
        /// 增加余额，返回增加后的余额
        /// </summary>
        public uint addBalance(uint amount)
        {
            if (DataModule<DataGame>.instance.isConsumeGold)
            {
                _coin += amount;
                return _coin;
            }

            _score += amount;
            return _score;
        }

        /// <summary>
        /// 减少余额，返回当前余额
        /// </summary>
        private uint subBalance(uint amount)
        {
            if (DataModule<DataGame>.instance.isConsumeGold)
            {
                // Clamps at zero instead of letting the unsigned subtraction wrap: coin 30 with
                // amount 50 gives 0, and an amount equal to the coin also lands on 0.
                if (_coin <= amount)
                {
                    _coin = 0;
                    return _coin;
                }

                _coin -= amount;
                return _coin;
            }

            if (_score <= amount)
            {
                _score = 0;
                return _score;
            }

            _score -= amount;
            return _score;
        }

        /// <summary>
        /// 发射该倍率的子弹
        /// </summary>
        public int shoot()
        {
            // Returns 0 without deducting when there is no gun config or the balance is below
            // Gun_level. Otherwise it deducts the cost and returns it: balance 100 with Gun_level
            // 10 leaves 90 and returns 10.
            if (!canShoot()) return 0 ;
            subBalance((uint)_curGuncConfig.Gun_level);
            return _curGuncConfig.Gun_level;
        }

        public bool canShoot()
        {
            if (_curGuncConfig == null) return false;
            // A balance exactly equal to the cost still allows a shot, which subBalance then takes
            // to 0.
            return this.curBalance >= _curGuncConfig.Gun_level;
        }
        

        public uint lockFishId { get { return _lockFishId; } set { _lockFishId = value; } }

        
       

        public void clear()
        {
            _uin = 0;
            _seat = UserSeat.Unknow;
            _gunid = 0;
            _name = string.Empty;
            _score = 0;
            _coin = 0;
            _vipLevel = 0;
            _userLevel = 0;
            _isSelf = false;
            _lockFishId = 0;
            _isLocking = false;
            // showGunButton returns to true on reset, while the other two flags return to false.
            _showGunButton = true;
            _isLeft = false;
        }

        #region 绑定属性

        public bool isLocking { get {  return _isLocking;} set { _isLocking = value; } }

        public bool showGunButton { get { return _showGunButton; } set { _showGunButton = value; } }

        public bool isLeft { get { return _isLeft; } set { _isLeft = value; } }

        #endregion
    }
}
