/// <summary>
/// Room joining contract covering fast joins, joins by room id, room and scene responses and match
/// entry; isInGameToJoin is read-only.
/// </summary>
public interface IJoinGameManager
{
    bool isInGameToJoin { get;}
    void fastJoinGame();
    void joinGame(uint roomId);
    void onRecvRoomInfo(FishStructs.IntoGameRespone msg);
    void onRecvSceneInfo(FishStructs.SceneRespone msg);
    void onEnterMatch();
}
