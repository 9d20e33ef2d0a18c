/*
 * Loads the scene named Logo when btnStart is clicked; if no button is assigned, nothing is wired.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DebugTest : MonoBehaviour
{
    public Button btnStart;

    void Awake()
    {
        if (null != btnStart)
            btnStart.onClick.AddListener(() => { onStart(); });
    }

    void onStart()
    {
        SceneManager.LoadScene("Logo");
    }
}
