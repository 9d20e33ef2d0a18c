using FishStructs;
using ValbeRo;

namespace QWData
{
    /// <summary>
    /// Activity theme tabs.
    /// </summary>
    public enum ThemeType
    {
        Type_Theme = 0, //主题聚合
        Type_LuckyCat = 1, //招财猫
        Type_SevenDaysRecharge = 2,//七日充值
        Type_SignIn = 3, //每日签到
        Type_SevenDaysLogin = 4, //七日登陆
        Type_DailyPackage = 5,//每日礼包红点状态
        STORE = 6, //商城
    }
}
