/*
 * Fills one account-update request with the current user's uin, the caller's data string and the
 * operation type as a number, then sends it to the game server.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 用于密码修改，昵称修改，头像修改，绑定手机，绑定邮箱
    /// 获取手机或邮箱验证码
    /// </summary>
    public class ReqUpdateUserInfo : ReqmsgBase
    {
        /// <summary>
        /// 修改个人信息
        /// </summary>
        /// <param name="data">更新类型的值。具体修改的值（如，密码的值、昵称的值、头像的值、手机号码、邮箱地址）</param>
        /// <param name="type">具体获取的类型--参照UserInfoUpdateOperateCodeType</param>
        /// <param name="value">绑定的值--1:验证码；2：密码</param>
        public void req(string data, UserInfoUpdateOperateCodeType type, string value)
        {
            UpdateAcctInfoRequest msg = new UpdateAcctInfoRequest();
            msg.uin = DataModule<DataUser>.instance.uin;

            // Value is copied only for BindPhone, UpdatePassword and BindEmail; for every other
            // type, such as UpdateNick, the message's value field is left at its default and the
            // caller's value is ignored.
            if (type == UserInfoUpdateOperateCodeType.BindPhone)
            {
                msg.value = value;//绑定的值（1：验证码，2：密码）
            }
            else if (type == UserInfoUpdateOperateCodeType.UpdatePassword)
            {
                msg.value = value;//密码的值
            }
            else if (type == UserInfoUpdateOperateCodeType.BindEmail)
            {
                msg.value = value;//绑定的值（1：验证码，2：密码）
            }

            msg.data = data;
            // The enum's numeric value is what goes into the message, so RecvUpdateUserInfo maps
            // it back with the same enum.
            msg.type = (uint)type;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
