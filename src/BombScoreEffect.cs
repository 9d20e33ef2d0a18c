/*
 * Bomb-kill score popup. onAwake caches the count text, and init parents the effect and adjusts
 * the sorting of every child renderer. play shakes the camera, writes the score and moves the
 * popup to the player's seat bomb coin point, activating it only when that seat exists.
 */
using UnityEngine;
using ValbeRo;
using DaldaDor;
using QWData;
using DG.Tweening;

public class BombScoreEffect : ScoreEffect
{
    TextMesh _numberCount;
    protected override void onAwake()
    {
        base.onAwake();
        _numberCount = UITools.findChild<TextMesh>(transform, "Num/Count", false);

    }

    /// <summary>
    /// Ensures the order offset passed to init is added only once per instance, so repeated init
    /// calls don't keep pushing sortingOrder up.
    /// </summary>
    bool hasSetdepth = false;
    public override void init(Transform parent, UIDepth.SortingLayerName sortLayer, int order)
    {
        UITools.addChild(parent, gameObject, true);
        setDepth(gameObject, sortLayer, order);
    }

    private void setDepth(GameObject gameObject, UIDepth.SortingLayerName sortLayer, int layer)
    {
        if (gameObject == null)
        {
            return;
        }

        Renderer[] renders = gameObject.GetComponentsInChildren<Renderer>();

        int maxIndex = renders.Length - 1;
        while (maxIndex >= 0)
        {
            // Only enum values above zero change the sorting layer; zero keeps each renderer's
            // existing layer.
            if ((int)sortLayer > 0)
            {
                renders[maxIndex].sortingLayerName = GlobalTool.GetDescription(sortLayer);
            }
            if (!hasSetdepth)
            {
                renders[maxIndex].sortingOrder += layer;
            }
            // Mesh renderers, such as the count TextMesh, get 10 more so the number draws above
            // sprites. For example, with layer 5, a sprite at 0 becomes 5 and a mesh at 0 becomes
            // 15.
            if (renders[maxIndex] is MeshRenderer)
            {
                renders[maxIndex].sortingOrder += 10;
            }
            maxIndex--;
        }
        hasSetdepth = true;
    }

    public override void play(Vector3 from, uint uin, int score)
    {
        base.play(from, uin, score);

        ThinksquirrelSoftware.Utilities.CameraShake.Shake();

        var seat = GameController.getUserSeat(uin);
        // If no seat is found, the popup is not activated and shows nothing.
        if (!seat.IsNullOrDestroyed())
        {
            _numberCount.text = score.ToString();
            base.transform.position = seat.bombCoinPoint;
            base.gameObject.SetActive(true);
        }
    }

}
