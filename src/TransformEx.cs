using UnityEngine;

/// <summary>
/// Transform extensions for finding, creating, attaching and clearing child objects.
/// </summary>
public static class TransformEx
{
    /// <summary>
    /// 根据名字查找子节点，如果该子节点不存在，autoCreate 为 true 的话，就创建它。等于系统原本的FindChild加一个是否需要创建的判断
    /// </summary>
    /// <param name="tfParent"></param>
    /// <param name="strName"></param>
    /// <param name="autoCreate"></param>
    /// <returns></returns>
    public static T FindChild<T>(this Transform tfParent, string strName, bool autoCreate = false) where T : MonoBehaviour
    {
        // Finds a direct child by name. If the child exists but lacks T, T is added only when
        // autoCreate is true; otherwise null is returned.
        Transform tf = tfParent.FindChild(strName);
        if (tf != null)
        {
            T t = tf.gameObject.GetComponent<T>();
            if (t == null)
            {
                if (autoCreate)
                {
                    t = tf.gameObject.AddComponent<T>();
                }
            }
            return t;
        }

        if (autoCreate)
        {
            // A missing child is created only when autoCreate is true, and is given a new T.
            GameObject child = tfParent.AddChild(strName);
            return child.AddComponent<T>();
        }
        return null;
    }

    /// <summary>
    /// The new child sits at the parent's local origin with unit scale and takes the parent's
    /// layer.
    /// </summary>
    public static GameObject AddChild(this Transform tfParent, string strName)
    {
        GameObject child = new GameObject(strName);
        child.transform.SetParent(tfParent);
        child.transform.localPosition = Vector3.zero;
        child.transform.localScale = Vector3.one;
        child.layer = tfParent.gameObject.layer;
        return child;
    }

    /// <summary>
    /// Unlike the string overload, this one leaves the child's layer unchanged, and a null child
    /// does nothing.
    /// </summary>
    public static void AddChild(this Transform tfParent, GameObject child)
    {
        if(child == null)
        {
            return;
        }
        child.transform.SetParent(tfParent);
        child.transform.localPosition = Vector3.zero;
        child.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// UITools.findChild in extension form.
    /// </summary>
    public static T findChild<T>(this Transform tfParent, string strName, bool autoCreate = false) where T : Component
    {
        return UITools.findChild<T>(tfParent, strName, autoCreate);
    }

    /// <summary>
    /// UITools.addChild in extension form.
    /// </summary>
    public static void addChild(this Transform tfParent, GameObject child, bool reset = true)
    {
        UITools.addChild(tfParent, child, reset);
    }

    /// <summary>
    /// Object.Destroy takes effect later, so the children are still there while the loop runs over
    /// them.
    /// </summary>
    public static void DestroyChildrens(this Transform t)
    {
        foreach (Transform child in t)
        {
            UnityEngine.Object.Destroy(child.gameObject);
        }
    }
}
