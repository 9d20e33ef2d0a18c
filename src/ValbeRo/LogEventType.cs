/*
 * Holds string constants naming the SDK initialization, login and logout log events.
 */
using ValbeRo;

namespace ValbeRo
{
    public class LogEventType
    {
        public const string InitSDk = "InitSDk";         //SDK聚合已做
        public const string Login = "Login";             //SDK聚合已做
        public const string LogOut = "";                 //这个直接在注销前面做掉
    }
}
