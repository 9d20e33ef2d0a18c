/*
 * Assigning gunSkinType derives gunid from the enum's value and loads the gun config row with that
 * Gun_ID, keeping all three consistent; until the setter runs, gunid is 0 and curGun is null.
 */
namespace QWData
{
    /// <summary>
    /// 玩家炮皮肤
    /// </summary>
    public class UserGunSkin
    {
        SeatGunSkinType _gunSkinType;
        LanvoVex.tDictGun _curGuncConfig;
        uint _gunid = 0;
        public SeatGunSkinType gunSkinType
        {
            get { return _gunSkinType; }
            set
            {
                _gunSkinType = value;
                _gunid = System.Convert.ToUInt32(value);
                _curGuncConfig = ValbeRo.ManagerBase<LanvoVex.DictManager, LanvoVex.IDictManager>.instance.getConfigById<LanvoVex.tDictGun>(LanvoVex.tDictGun.ItemDefine.Gun_ID, _gunid);
            }
        }

        public LanvoVex.tDictGun curGun { get { return _curGuncConfig; } }
        public uint gunid { get { return _gunid; } }
    }
}
