/*
 * Small enums, mostly uint-backed, for quota kinds, present records and present kinds, equip
 * operations and real-name check status. The quota and record enums share the values 5 and 6.
 */
namespace QWData
{
    public enum DictQuotaInfoType : uint
    {
        Type_Present = 5,
        Type_Exchange = 6,
    }

    public enum PresentRecodeType : uint
    {
        Type_Receive = 5,
        Type_Give = 6,
    }

    public enum PresentType : uint
    {
        Type_Coin      = 1,
        Type_Crystal   = 2, //水晶
        Type_Props     = 3, //互动实体
    }

    public enum EquipOperateType : uint
    {
        Type_Unload = 0,
        Type_Equip = 1,
    }

    public enum RealNameStatus
    {
        None = 0, //未实名
        Reviewing = 1, //审核中
        Adult = 2, //成年人
        Fail = 3, //未通过
        Nonage = 4, //未成年
    }
}
