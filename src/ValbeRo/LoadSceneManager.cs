/*
 * Switches the game between its scenes. changeScene remaps HALL, GAME and UPDATE to their skinned
 * versions when skins are on, rejects unknown scenes and the current one, records the target in
 * _loadScene and starts a coroutine that loads from an asset bundle or by scene name. When the
 * async load ends, the coroutine makes the target current, resets _loadScene to NONE and calls
 * FinishCallBack once, so callers set that callback before calling changeScene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace ValbeRo
{
    public class LoadSceneManager : MonoManagerBase<LoadSceneManager, ISceneManager>, ISceneManager
    {
        // Scene names by SCENE, as Assets/Scenes holds them; the skinned variants sit in Skin/.
        Dictionary<SCENE, string> _scenetList = new Dictionary<SCENE, string>()
        {
            { SCENE.START, "Start" },
            { SCENE.LOGO, "Logo" },
            { SCENE.UPDATE, "Update" },
            { SCENE.AUTOLOGIN, "AutoLogin" },
            { SCENE.LOGIN, "Login" },
            { SCENE.LOGIN_SDKANDGUEST, "Login_SdkAndGuest" },
            { SCENE.LOGIN_YUENAN, "Login_Yuenan" },
            { SCENE.HALL, "Hall" },
            { SCENE.GAME, "Game" },
            { SCENE.IDLE, "Idle" },
            { SCENE.LOADING, "Loading" },
            { SCENE.UPDATE_SKIN, "Skin/Update" },
            { SCENE.HALL_SKIN, "Skin/Hall" },
            { SCENE.GAME_SKIN, "Skin/Game" },
        };
        /// <summary>
        /// Target of the load in progress; NONE once a load has completed.
        /// </summary>
        SCENE _loadScene;
        /// <summary>
        /// Changes only after a load completes, so a second request for a scene that is still
        /// loading passes the equality check.
        /// </summary>
        SCENE _curScene;

        public LoadSceneFinish FinishCallBack { get; set; }
        public SCENE curScene
        {
            get { return _curScene; }
        }

        public bool changeScene(SCENE next)
        {
            if (MainController.instance.isUseSkin)
            {
                // With skins on, changeScene(SCENE.HALL) loads "Skin/Hall" and is compared against
                // HALL_SKIN below.
                if (next == SCENE.HALL)
                    next = SCENE.HALL_SKIN;
                else if (next == SCENE.GAME)
                    next = SCENE.GAME_SKIN;
                else if (next == SCENE.UPDATE)
                    next = SCENE.UPDATE_SKIN;
            }
            if (!_scenetList.ContainsKey(next))
                return false;
            if (_curScene == next)
                return false;
            // Set before the coroutine starts because the coroutine's first step reads _loadScene
            // to capture its target.
            _loadScene = next;
            string scene = _scenetList[next];
            onLoadScene(scene);
            return true;
        }
        void onLoadScene(string value)
        {
            if (ResourceManager.instance.useAssetBundle)
                StartCoroutine(assetBundleLoadProc(value));
            else
                StartCoroutine(loadProc(value));
        }
        IEnumerator assetBundleLoadProc(string value)
        {
            SCENE target = _loadScene;
            // Bundles are looked up by the lowercased scene name, e.g. "Skin/Hall" becomes
            // "skin/hall".
            string key = value.ToLower();
            AssetBundleItem item = AssetBundleLoaderManager.instance.getResource(key);
            // If no bundle is found the coroutine ends here: _curScene and _loadScene keep their
            // values and FinishCallBack is not called, though changeScene already returned true.
            if (SystemObjectEx.IsNullOrDestroyed(item))
                yield break;
            string[] levelPaths = item.assetBundle.GetAllScenePaths();
            // Only the first scene path in the bundle is loaded.
            AsyncOperation op = SceneManager.LoadSceneAsync(levelPaths[0]);
            op.allowSceneActivation = true;
            yield return op;

            Debug.Log("Loading complete");
            _curScene = target;
            _loadScene = SCENE.NONE;
            item.SubRefCount();
            if (!SystemObjectEx.IsNullOrDestroyed(FinishCallBack))
            {
                FinishCallBack();
                // Cleared after the call so a callback fires for one load only.
                FinishCallBack = null;
            }
        }
        IEnumerator loadProc(string value)
        {
            // Loads can overlap, so each one keeps the scene it was started for.
            SCENE target = _loadScene;
            AsyncOperation op = SceneManager.LoadSceneAsync(value);
            op.allowSceneActivation = true;
            yield return op;
            Debug.Log("Loading complete");
            _curScene = target;
            _loadScene = SCENE.NONE;
            if (!SystemObjectEx.IsNullOrDestroyed(FinishCallBack))
            {
                FinishCallBack();
                FinishCallBack = null;
            }
        }
    }
}
