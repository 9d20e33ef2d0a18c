/*
 * Top-level controller contract: it holds the current scene controller, the shared manager
 * collections, and both global and scene window managers. It drives login, game start, scene
 * loading, quitting and jumps to the error scene.
 */
using UnityEngine;
using ValbeRo;

public interface IMainController
{
    bool isUseSkin { get;}
    void StartGame();
    void StartLogin();
    Transform GlobalUITrans { get;}
	IController curController
	{
		get;
		set;
	}

	ManagerFunc mgrFunc
	{
		get;
	}
	ManagerList mgrList
	{
		get;
	}
	IWindowManager globalWndowMgr
	{
		get;
	}
	IWindowManager windowMgr
	{
		get;
	}
	void loadScene(SCENE scene);
	void goNextScene();
	/// <summary>
	/// needQuery defaults to true when no argument is given.
	/// </summary>
	void quitGame(bool needQuery=true);
    void JumpErrorScene(LoadSceneFinish func);
	void InitFinish();
}
