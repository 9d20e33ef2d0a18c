/*
 * Tip contract: an ITipItem sets its message and shows or hides. The manager creates timed tips
 * (time defaults to 3.0), press tips anchored to a Transform, custom press tips and toasts.
 */
using UnityEngine;

namespace ValbeRo {
    public interface ITipItem {
        void SetMsg(string msg);
        void Show();
        void Hide();
    }

    public interface ITipsManager {
        ITipItem CreateTimeTip(string msg, float time = 3.0f);
        ITipItem CreatePressTip(string msg, Transform transform);
        ITipItem CreateToast(string msg);
        ITipItem CreatePressTipCustom(string msg, Transform transform);
    }
}
