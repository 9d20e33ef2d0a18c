/*
 * A room list entry. setData fills it from a RoomItem, showing the online count and a gold-limit
 * range, or hides the entry when the item is null. A click joins the stored room through the join
 * manager. Awake uses a data switch to choose which count label is visible. Start records points
 * 0.1 above and below the start position for the bobbing tween in showEffect.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class RoomListItem:QWMonoBehaviour
{
	Text _textCount_NoLottery;
	Text _textCount_Lottery;
	RoomItem _itemData;
	public RoomListItem()
	{
	}
	

	// Use this for initialization
	void Awake () {
		_textCount_NoLottery = UITools.findChild<Text>(_transform, "back/NoLottery/Count");
		_textCount_Lottery = UITools.findChild<Text>(_transform, "back/Lottery/Count");
		// The TOPPANEL_TICKET switch shows the Lottery count when on and the NoLottery count when
		// off, so exactly one is visible.
		_textCount_Lottery.transform.parent.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TOPPANEL_TICKET));
		_textCount_NoLottery.transform.parent.gameObject.SetActive(!DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TOPPANEL_TICKET));
		QWButton.initButton(_transform, "back", onClick);

        _textGoldLimit = UITools.findChild<QWText>(_transform,"back/GoldLimit/Text");
        // Kept hidden until getGoldLimitText decides there is a limit to show.
        _textGoldLimit.gameObject.SetActive(false);

    }

    private Vector3 _sourcePt;
    private Vector3 _destPt;
	// Use this for initialization
	void Start ()
    {
        // World positions are taken once in Start, so a later move of the item keeps bobbing
        // around its old spot.
        _sourcePt = new Vector3(_transform.position.x, _transform.position.y + 0.1f, _transform.position.z);
        _destPt = new Vector3(_transform.position.x, _transform.position.y - 0.1f, _transform.position.z);
	}

    void showEffect()
    {
        // Each leg lasts 1.8–2.2 s at random, so items drift out of step. The sequence moves down,
        // then up, and OnComplete starts it again.
        float loop = 2.0f + UnityEngine.Random.Range(-0.2f, 0.2f);
        Sequence sequence = DOTween.Sequence();
        sequence.Append(_transform.DOMove(_destPt, loop));
        sequence.Append(_transform.DOMove(_sourcePt, loop));
        sequence.OnComplete(showEffect);
    }

    public void setData(RoomItem item )
	{
		if (item != null)
		{
            gameObject.SetActive(true);
			_textCount_NoLottery.text = string.Format(LanguageManager.getValue(171026007), item.onlineCount);
			_textCount_Lottery.text = string.Format(LanguageManager.getValue(171026007), item.onlineCount); 

            _textGoldLimit.text = getGoldLimitText(item.minGoldLimit, item.maxGoldLimit);

            // Only a non-null item replaces _itemData; a null item hides the entry but keeps the
            // earlier data.
            _itemData = item;
		}else
		{
			gameObject.SetActive(false);
		}

	}

    //点击房间
	void onClick()
	{
		// Guards clicks that arrive before any data was set.
		if (_itemData != null)
		{
			QWDebug.AddDebug(string.Format("roomd id = {0}", _itemData.id));
			JoinGameManager.instance.joinGame(_itemData.id);
		}

	}

    QWText _textGoldLimit;
    string getGoldLimitText(long min , long max)
    {
        string limitText = string.Empty;

        // A max of 0 or long.MaxValue means no upper limit. Examples: min 0 with no max hides the
        // label; min 1000 with no max gives "≥" plus the short money text; min 0, max 5000 gives
        // "≤…"; min 100, max 500 gives "a-b".
        if (min == 0 && (max == 0 || max == long.MaxValue))
        {
            _textGoldLimit.gameObject.SetActive(false);
            return limitText;
        }

        if (min != 0 && (max == 0 || max == long.MaxValue))
        {
            limitText = string.Format("≥{0}", GlobalTool.formateMoney(min , GlobalTool.FormateMoneyType.TypeChinessForShort));
        }

        if (min == 0 && max != 0)
        {
            limitText = string.Format("≤{0}", GlobalTool.formateMoney(max, GlobalTool.FormateMoneyType.TypeChinessForShort));
        }

        if (min != 0 && max != 0 && max != long.MaxValue)
        {
            limitText = string.Format("{0}-{1}", GlobalTool.formateMoney(min, GlobalTool.FormateMoneyType.TypeChinessForShort) , GlobalTool.formateMoney(max, GlobalTool.FormateMoneyType.TypeChinessForShort));
        }

        _textGoldLimit.gameObject.SetActive(true);
        return limitText;
    }

}
