/// <summary>
/// Login event identifiers with implicit values from zero in declaration order.
/// </summary>
public enum Event_Login
{
    connectSucc, 
    LoginSucc,
    LoginFailed,
    LoginFinshed,
}
