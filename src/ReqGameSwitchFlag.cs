using ValbeRo;

public class ReqGameSwitchFlag : ReqmsgBase
{
	/// <summary>
	/// Unlike the update request, this sends no payload fields, only the target server.
	/// </summary>
	public void req()
	{
		send(SEVER_TYPE.GAME_SERVER);
	}
}
