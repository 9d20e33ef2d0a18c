/*
 * Runs the in-game screen. On awake it finds its input, camera, background, seat, scene and text
 * panels under its own transform by fixed child paths and resets the shooting singleton. On start
 * it either enters the game and loads the current scene, or moves straight on when the game data
 * says quit. Later scene changes arrive through the sceneChange event and are pushed into the
 * background and scene managers. Leaving goes through an optional yes/no notice into a quit-room
 * request, and the static helpers give other code null-guarded access to the seat and scene
 * managers.
 */
using System;
using UnityEngine;
using ValbeRo;
using DaldaDor;
using QWData;
using UnityEngine.UI;

public class GameController : ControllerBase<GameController>
{
    #region 属性

    /// <summary>
    /// Filled once in onAwake from fixed child paths; onRelease nulls only the background, seat,
    /// scene and input references.
    /// </summary>
    IGameBackMgr _backgroundMgr;
    IUserSeatMgr _userSeatMgr;
    IGameSceneMgr _sceneMgr;
    IUserInputMgr _inputMgr;
    Camera _theUICamera;
    IShowTextMgr _showTextMgr;
    RightBottomPanel _rightBottomPanel;
    GameBackCausticsNode _causticsNode;

    public IGameMainPanel GameMainUI { get; set; }

    public IGameBackMgr backgroundMgr { get { return _backgroundMgr; } }

    public IUserSeatMgr userSeatMgr { get { return _userSeatMgr; } }
    /// <summary>
    /// Private, so outside code reaches the scene manager through getSceneMgr.
    /// </summary>
    IGameSceneMgr sceneMgr { get { return _sceneMgr; } }

    public IUserInputMgr inputMgr { get { return _inputMgr; } }

    public Camera theUICamera { get { return _theUICamera; } }

    public IShowTextMgr showTextMgr { get { return _showTextMgr; } }

    public RightBottomPanel rightBottomPanel { get { return _rightBottomPanel; } }

    public GameBackCausticsNode causticsNode { get { return _causticsNode; } }

    #endregion

    #region 继承的方法

    protected override void onAwake()
    {
        _inputMgr = _transform.findChild<UserInputPanel>("GameUI/InputPanel");
        Transform cameraObj = _transform.FindChild("GameCamera");
        // The camera is only set when a GameCamera child exists; otherwise theUICamera stays null.
        if (cameraObj != null)
        {
            _theUICamera = cameraObj.gameObject.GetComponent<Camera>();
        }
        _rightBottomPanel = _transform.findChild<RightBottomPanel>("GameUI/RightBottomPanel");
        _causticsNode = _transform.findChild<GameBackCausticsNode>("GameBackground/CausticsNode");
        _backgroundMgr = _transform.findChild<GameBackPanel>("GameBackground/GameBackPanel");
        _userSeatMgr = _transform.findChild<UserSeatPanel>("GameUI/UserSeatPanel");
        _sceneMgr = _transform.findChild<GameSceneMgr>("GameSceneMgr");
        _showTextMgr = _transform.findChild<ShowTextMgr>("GameUI/ShowTextPanel");

        // Resets shooting state: last-shot time becomes now, the bullet counter becomes 1 and the
        // cached player is dropped.
        GameShootManager.instance.initGame();

        _nextScene = SCENE.HALL;
    }

    protected override void onStart()
    {
        WaitWindow.instance.hide();

        MessageNotify.instance.hide();

        // When isQuit is set, nothing is registered and no scene loads, but the background music
        // below still plays in both branches.
        if (!DataModule<DataGame>.instance.isQuit)
        {
            register(Event_GAME.sceneChange, onChgScene);

            //已经在游戏中了
            MainController.instance.mgrFunc.enterGame();

            // Loads a scene right away only while the scene manager still reports id 0; otherwise
            // loading waits for a sceneChange event.
            if (_sceneMgr.curSceneId == 0)
                changeScene();
        }
        else
        {
            MainController.instance.goNextScene();
        }

        SoundManager.instance.playBg("bgm/BGM2", 1f);
    }

    /// <summary>
    /// Ignores id and param and always reloads from the current scene in the game data.
    /// </summary>
    private void onChgScene(int id, object param)
    {
        changeScene();
    }

    #endregion

    #region 公有的方法

    public void startGame()
    {
    }

    /// <summary>
    /// 切换到指定场景
    /// </summary>
    public void changeScene()
    {
        ISceneInfo newScene = DataModule<DataGame>.instance.scene;
        // The second argument is true only while curSceneId is still 0, and it is read before
        // initScene runs.
        _backgroundMgr.setBackPic(newScene.backPic, _sceneMgr.curSceneId == 0);

        _sceneMgr.initScene(newScene.id);
    }

    public void pauseGame()
    {
    }

    public void resumeGame()
    {
    }

    /// <summary>
    /// With the notice shown, Yes calls exitRoom and No does nothing; without it, the quit request
    /// goes out immediately.
    /// </summary>
    public void exitGameScene(bool bShowNotify = true)
    {
        if (bShowNotify)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.No), null);
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Yes), exitRoom);
            MessageNotify.instance.showNotify(LanguageKeyDefine.GoHall, 0, false, true);
        }
        else
        {
            exitRoom();
        }
    }

    public void exitRoom()
    {
        // Shows a wait window while the quit-room request is sent.
        WaitWindow.instance.show(0f, false, null);

        ReqQuitRoom.sendRequest();
    }

    #endregion

    #region 受保护的方法

    protected override void onRelease()
    {
        base.onRelease();

        _backgroundMgr = null;
        _userSeatMgr = null;

        _sceneMgr = null;

        _inputMgr = null;

        // Checks existence first, so leaving and the music change touch only singletons that
        // already exist.
        if (SingletonMonoBehaviorNoDestroy<MainController, IMainController>.isCreatedInstance())
        {
            ValbeRo.SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.leaveGame();
        }

        if (MonoManagerBase<SoundManager, ISoundManager>.isCreatedInstance())
        {
            SoundManager.instance.playBg("bgm/BGM1", 1f);
        }
    }

    /// <summary>
    /// The back action asks for confirmation before leaving.
    /// </summary>
    protected override void onBack()
    {
        exitGameScene();
    }
    #endregion

    #region 静态方法

    public static IUserSeatMgr getUserSeatMgr()
    {
        // Returns null while no controller instance exists.
        if (instance == null)
        {
            return null;
        }
        return instance.userSeatMgr;
    }

    public static IGameSceneMgr getSceneMgr()
    {
        if (instance == null)
        {
            return null;
        }
        return instance.sceneMgr;
    }

    public static ISeatInfo getUserSeat(UserSeat seat)
    {
        IUserSeatMgr usm = getUserSeatMgr();
        // Returns null rather than calling through when no usable seat manager is available.
        if (usm.IsNullOrDestroyed())
        {
            return null;
        }
        return usm.getUserSeat(seat);
    }

    public static ISeatInfo getUserSeat(UInt32 uin)
    {
        IUserSeatMgr usm = getUserSeatMgr();
        if (usm.IsNullOrDestroyed())
        {
            return null;
        }
        return usm.getUserSeat(uin);
    }

    /// <summary>
    /// 取得自己座位的信息
    /// </summary>
    public static ISeatInfo getSelfSeat()
    {
        IUserSeatMgr usm = getUserSeatMgr();
        if (usm.IsNullOrDestroyed())
        {
            return null;
        }
        return usm.getSelfSeat();
    }

    /// <summary>
    /// 是否在游戏中
    /// </summary>
    public static bool isInGame()
    {
        // True only while a controller instance exists and is not destroyed.
        return !instance.IsNullOrDestroyed();
    }

    #endregion
}
