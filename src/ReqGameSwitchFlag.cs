using ValbeRo;

public class ReqGameSwitchFlag : ReqmsgBase
{
	public ReqGameSwitchFlag()
	{
		FishStructs.GameSvrSwitchRequest req = new FishStructs.GameSvrSwitchRequest();
		req.source = ClientInfo.instance.source;
		req.channel = ClientInfo.instance.channel;
		req.version = ClientInfo.instance.verCode;
		msg = req;
	}

	/// <summary>
	/// Sends the source, channel and version the constructor set, like the update request.
	/// </summary>
	public void req()
	{
		send(SEVER_TYPE.GAME_SERVER);
	}
}
