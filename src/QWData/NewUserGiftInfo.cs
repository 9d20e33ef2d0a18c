/*
 * Holds a new user's gift state, claim deadline and remaining display time.
 */
using System;

namespace QWData
{
    public class NewUserGiftInfo
    {
        public bool isNewUser;	//是否当前是新用户
        public DateTime deadLine;   //领取截至的时间点
        public int time;        //显示的剩余时间
    }
}
