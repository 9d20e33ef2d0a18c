/*
 * A message board row that shows one MsgBoardInfo entry and copies its text when held down. The
 * table calls init to store the data, show to draw it and clear to drop it. When the pointer goes
 * down, the background is tinted and a coroutine starts. If the press is still held after
 * _pressDelay seconds, the coroutine copies the content text and shows a toast. Releasing the
 * pointer or moving it off the row restores the background and stops the coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using UnityEngine.EventSystems;

public class MsgbrdItem : UITableItemBase, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    private Image _headImage;
    private Image _bgImage;
    private QWText _nameText;
    private QWText _contentText;
    private QWText _vipText;

    private FishStructs.MsgBoardInfo _cellData;

    void Awake()
    {
        _headImage = transform.FindChild("Head/Mask/Head").GetComponent<Image>();
        _nameText = transform.FindChild("Name").GetComponent<QWText>();
        _contentText = transform.FindChild("Content").GetComponent<QWText>();
        _bgImage = transform.FindChild("ItemBg").GetComponent<Image>();
        _vipText = transform.FindChild("Vip/VipLV").GetComponent<QWText>();
    }

    public override void show()
    {
        // show does nothing when init received null or an object that is not a MsgBoardInfo,
        // because the `as` cast turns those into null.
        if (_cellData == null)
            return;

        if (_cellData.face.Contains("http") || _cellData.face.Contains("file://"))
            ImageEx.SetCdnImage(_headImage, _cellData.face);
        else
        {
            // If the named sprite cannot be set, the row falls back to the sprite whose name comes
            // from language key 130142.
            if (!ImageEx.setPic(_headImage, "Atlas/AccountInfo/AccountInfo", _cellData.face))
                ImageEx.setPic(_headImage, "Atlas/AccountInfo/AccountInfo", ValbeRo.LanguageManager.getValue(130142));
        }

        _nameText.text = _cellData.nick;
        _contentText.text = _cellData.content;
        _vipText.text = _cellData.vip.ToString();
    }

    public override void init(object data)
    {
        _cellData = data as FishStructs.MsgBoardInfo;
    }

    public override void clear()
    {
        _cellData = null;
    }

    private bool _isDown = false;
    /// <summary>
    /// The press time in seconds. The copy only fires if the pointer stays down for this long.
    /// </summary>
    private float _pressDelay = 1.5f;
    private Coroutine _pressCoroutine;

    public void OnPointerDown(PointerEventData eventData)
    {
        _isDown = true;
        _bgImage.color = new Color(0.82f, 0.74f, 0.6f);
        // The handle is kept so that a pointer-up or pointer-exit event can cancel the pending
        // copy.
        _pressCoroutine = StartCoroutine(OnPressed());
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        _isDown = false;
        _bgImage.color = new Color(1f, 1f, 1f);
        if (_pressCoroutine != null)
            StopCoroutine(_pressCoroutine);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        _isDown = false;
        _bgImage.color = new Color(1f, 1f, 1f);
        if (_pressCoroutine != null)
            StopCoroutine(_pressCoroutine);
    }

    private IEnumerator OnPressed()
    {
        yield return new WaitForSeconds(_pressDelay);
        // After the wait, the code checks again that the pointer is still down. Clearing the flag
        // afterwards stops a later event from seeing the press as still active.
        if (_isDown)
        {
            GlobalTool.onCopyStr(_contentText.text);
            TipsManager.instance.CreateToast(LanguageManager.getValue(171026006));//复制成功
            _isDown = false;
        }
    }
    
}
