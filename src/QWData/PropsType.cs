/*
 * Numeric item ids for props, torpedoes and timed guns, with TYPE_UNKNOWN (-1) as the no-match
 * value. The torpedo ids do not follow the numbers in their names: the 20 and 100 ids come after
 * the chip and barbette ids.
 */
namespace QWData
{
    public enum PropsType
    {
        TYPE_UNKNOWN = -1,
        TYPE_TORPEDO_5_ID = 4000002,
        TYPE_TORPEDO_50_ID = 4000003,
        TYPE_TORPEDO_CHIP_ID = 4000004,
        TYPE_MONTH_CARD_BARBETTE_ID = 4000006,

        TYPE_TORPEDO_20_ID = 4000007,
        TYPE_TORPEDO_100_ID = 4000008,

        TYPE_LOCK_FISH_SKILL = 8000001,
        TYPE_FROZEN_FISH_SKILL = 8000002,

        MetalStormGunOneDay  = 5000001,//对应123炮台id 1天
        MetalStormGunTriduum = 5000002,//对应123炮台id 3天
        MetalStormGun7Day   = 5000003,//对应123炮台id  7天
        FireWhirlsGunOneDay = 5000004,//对应124炮台id 1天
        FireWhirlsGunTriduum = 5000005,//对应124炮台id 3 天
        FireWhirlsGun7Day   = 5000006,//对应124炮台id 7天
    }
}
