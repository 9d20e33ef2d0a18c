/// <summary>
/// 玩家信息修改操作类型
/// </summary>
public enum UserInfoUpdateOperateCodeType
{
	/// <summary>
	/// -1 means no operation. The real codes start at 1.
	/// </summary>
	None = -1,
	/// <summary>
	/// 修改昵称
	/// </summary>
	UpdateNick = 1,
	/// <summary>
	/// 修改密码
	/// </summary>
	UpdatePassword = 2,
	/// <summary>
	/// 绑定手机
	/// </summary>
	BindPhone = 3,
	/// <summary>
	/// 绑定email
	/// </summary>
	BindEmail = 4,
	/// <summary>
	/// 更新头像
	/// </summary>
	UpdateHead = 5,
	/// <summary>
	/// 获取手机验证码
	/// </summary>
	GetMsisdVerifyCode = 6,
	/// <summary>
	/// 获取邮箱验证码
	/// </summary>
	GetEMailVerifyCode = 7,
    /// <summary>
    /// 新版更新昵称
    /// </summary>
    UpdatNickNew = 8,
}

/// <summary>
/// 玩家信息后台返回码
/// </summary>
public enum UserInfoUpdateResultCodeType
{
    /// <summary>
    /// 操作成功
    /// </summary>
    Success = 1,
    /// <summary>
    /// 昵称已被占用
    /// </summary>
    NickRepeat = 2,
    /// <summary>
    /// 金币不足
    /// </summary>
    LessMoney = 3,
    /// <summary>
    /// 旧密码输入错误
    /// </summary>
    OldPasswordErr = 4,
    /// <summary>
    /// 验证码输入错误
    /// </summary>
    VerifyCodeErr = 5,
    /// <summary>
    /// 验证码获取错误
    /// </summary>
    GetMobileIdentifyErr = 6,
    /// <summary>
    /// 验证邮箱错误
    /// </summary>
    GetMailIdentifyErr = 7,
    /// <summary>
    /// 存储头像错误
    /// </summary>
    SetPictureErr = 8,
    /// <summary>
    /// 账号密码错误
    /// </summary>
    GetMobileIdAndPasswordErr = 9,
    /// <summary>
    /// Nickname rejected as illegal.
    /// </summary>
    NickIllege = 10,
    /// <summary>
    /// Nickname empty.
    /// </summary>
    NickEmpty = 11,
    /// <summary>
    /// 星星不足
    /// </summary>
    LessCoin = 12,
}
