/*
 * Starts joining a room, by fast join or by room id, and builds the room and scene from the
 * server's replies. Both replies are kept in fields; a room reply runs onEnterMatch at once only
 * while a LoadingController instance exists, otherwise onEnterMatch must be called later.
 * isInGameToJoin records whether a game was running when the join began.
 */
using QWData;
using FishStructs;
using DaldaDor;
using ValbeRo;


public class JoinGameManager : MonoManagerBase<JoinGameManager, IJoinGameManager>, IJoinGameManager
{
    private bool _isInGameToJoin;

    public bool isInGameToJoin { get { return _isInGameToJoin; } }

    public JoinGameManager() : base()
    { }

    public void fastJoinGame()
    {
        _isInGameToJoin = GameController.isInGame();
        ValbeRo.ReqmsgBase.getNewItem<ReqFastEnterRoom>().req();
    }

    public void joinGame(uint roomId)
    {
        _isInGameToJoin = GameController.isInGame();
        ValbeRo.ReqmsgBase.getNewItem<ReqEnterGame>().req(roomId);
    }
    IntoGameRespone roomMsg;
    public void onRecvRoomInfo(IntoGameRespone msg)
    {
        roomMsg = msg;
        if (!LoadingController.instance.IsNullOrDestroyed()) 
        {
            onEnterMatch();
        }
    }
    SceneRespone sceneMsg;
    public void onRecvSceneInfo(SceneRespone msg)
    {
        sceneMsg = msg;
    }

    public void onEnterMatch()
    {
        // The flag is cleared even when no room reply has arrived yet.
        _isInGameToJoin = false;
        if (roomMsg != null)
        {
            RecvEnterRoom room = new RecvEnterRoom();
            room.makeRoom(roomMsg);
        }
        else
        {
            // Without a room reply nothing is built and no scene change happens.
            return;
        }

        // A missing scene reply is skipped, but the next scene still loads.
        SceneRespone sc = sceneMsg;
        if (sc != null)
        {
            RecvSceneInfo scene = new RecvSceneInfo();
            scene.makeScene(sc);
        }

        MainController.instance.goNextScene();
    }
}
