/// <summary>
/// Resource paths of sprite atlases, grouped by screen. CONST_SHOP_PATH and CONST_TORPEDO_PATH hold
/// the same path, so torpedo icons are loaded from the shop atlas.
/// </summary>
public class AtlasPathDefine
{
    public const string CONST_COMMON2_PATH = "Atlas/Common/Common2";
    public const string CONST_HEAD_ICON_PATY = "Atlas/AccountInfo/AccountInfo";
    public const string CONST_VIP_PACKAGE_ICON_PATH = "Atlas/VipPackage/VipPackage";
    public const string CONST_ACTIVITY_PATH = "Atlas/Activity/Activity";
    public const string CONST_VIP_ROOM_PATH = "Atlas/VipRoom/VipRoom";
    public const string CONST_SHOP_PATH = "Atlas/Shop/Shop";
    public const string CONST_TORPEDO_PATH = "Atlas/Shop/Shop";
    public const string CONST_GAME2_PATH = "Atlas/GameScene/Game2";
    public const string CONST_GUN_PATH = "Atlas/GameScene/Gun";
}
