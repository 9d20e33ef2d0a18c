/*
 * Swaps the background by a name such as bkg3, which selects the third sprite in picList.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameBackPanel : QWMonoBehaviour, IGameBackMgr
{
    private Image bgImage;
    private ISceneChangeBgEffectMgr bgEffectMgr;
    public Sprite[] picList;

    private void Awake()
    {
        bgImage = UITools.findChild<Image>(transform, "bgImage");
        bgEffectMgr = _gameObject.GetComponent<SceneChangeBgEffectMgr>();
    }

    public void setBackPic(string strPic, bool playWave)
    {
        if (StringTools.IsNullOrEmpty(strPic)) return;
        // The effect plays with the old sprite before the index is checked.
        if (!playWave) bgEffectMgr.playEffect(bgImage.sprite);

        int index = System.Convert.ToInt32(strPic.Replace("bkg", string.Empty));
        // Out-of-range or non-positive indices leave the sprite unchanged.
        if (picList == null || picList.Length < index || index <= 0) return;

        bgImage.sprite = picList[index - 1];
    }
}
