/*
 * Scene contract: the current scene, a change request that returns a bool, and a settable
 * load-finished callback.
 */
namespace ValbeRo {
    public delegate void LoadSceneFinish();

    public interface ISceneManager {
        SCENE curScene { get; }
        bool changeScene(SCENE scene);
        LoadSceneFinish FinishCallBack { get; set; }
    }
}
