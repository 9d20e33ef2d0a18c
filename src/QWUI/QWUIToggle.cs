/*
 * Mirrors a Unity UI Toggle on the same GameObject onto activityObj. Awake registers
 * OnValueChanged and applies the current isOn straight away, so activityObj is active exactly
 * while the toggle is on. If the Toggle is missing, an error is logged and nothing is wired. If
 * activityObj is missing, each change logs a warning and is skipped.
 */
using UnityEngine;

namespace QWUI
{
    /// <summary>
    /// 用于监听Toggle触发事件的组件
    /// 如果Toggle被触发,对应的节点将进行响应操作
    /// </summary>
    public class QWUIToggle : MonoBehaviour
    {

        // 当前绑定Toggle的触发对象
        // Toggle启用状态下的对象为activityObj
        // Toggle停用状态下的对象将被停用
        public GameObject activityObj;

        void Awake()
        {
            // 初始化监听组件
            var toggle = gameObject.GetComponent<UnityEngine.UI.Toggle>();
            // Without a Toggle, no listener is added and activityObj keeps whatever state it had.
            if (toggle == null)
            {
                Debug.LogError("Toggle is not exist!");
                return;
            }
            toggle.onValueChanged.AddListener(OnValueChanged);

            // Adding the listener does not report the current value, so the starting state is
            // applied by hand here.
            SetStart(toggle);
        }

        /// <summary>
        /// 根据toggle当前状态设置activityObj
        /// </summary>
        /// <param name="toggle"></param>
        private void SetStart(UnityEngine.UI.Toggle toggle)
        {
            ActivityObj(toggle.isOn);
        }

        /// <summary>
        /// 设置activityObj的启用状态
        /// </summary>
        /// <param name="value">false:停用 true:启用</param>
        private void ActivityObj(bool value)
        {
            // A missing activityObj is skipped with a warning rather than causing an exception.
            if (!IsExistActivityObj())
            {
                Debug.LogWarning("activityObj is not exist!");
                return;
            }
            activityObj.SetActive(value);
        }

        /// <summary>
        /// 判断activityObj是否存在
        /// </summary>
        /// <returns></returns>
        private bool IsExistActivityObj()
        {
            if (activityObj == null)
            {
                Debug.LogWarning("activityObj is not exist!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 监听Toggle触发事件
        /// </summary>
        /// <param name="value">false:停用该选项 true:激活该选项</param>
        private void OnValueChanged(bool value)
        {
            ActivityObj(value);
        }
    }


}
