/*
 * Fills one notice row prefab with a NoticeItem's title, content and time, and reports the row's
 * height so a window can stack rows. Awake caches the child texts and the content rect's starting
 * y and height. init must run before getHeight, because the height comes from the content text's
 * preferred size.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using UnityEngine.Events;


/**
* @brief  更新信息项面板
* 
*/
public class NoticeItemPanel : QWMonoBehaviour {

    private Text _title;     
    private QWHreText _content;
    private Text _time;          


    private NoticeItem _data;
    private LayoutElement _item;
	private float _titleHeight;
	private RectTransform _textTrans;
    private float _sourceY;
    private float _sizeY;

	//初始化
	protected void Awake()
	{
		_title = UITools.findChild<Text>(transform,"window/title");
		_content = UITools.findChild<QWHreText>(transform,"window/content");
		_time = UITools.findChild<Text>(transform,"window/time");
		// The added LayoutElement receives the measured height, so layout groups see the row's
		// size.
		_item = gameObject.AddComponent<LayoutElement>();
        _textTrans = _content.gameObject.GetComponent<RectTransform>();
        _sourceY = _textTrans.anchoredPosition.y;
        _sizeY = _textTrans.sizeDelta.y;
		_content.onHrefClick.AddListener(OnHrefClick);
	}

	public void clear()
	{
		_data = null;
	}
	
	public void init(NoticeItem data )
	{
		_data=data;

        if (_data == null)
            return;
		
		_title.text = NGui2UGui.ConvertColor(_data.title) ;
		_content.text = NGui2UGui.ConvertColor (_data.content);
		_time.text = NGui2UGui.ConvertColor(_data.time);
	}

	public float getHeight()
	{
        _textTrans.sizeDelta = new Vector2( _textTrans.sizeDelta.x, _content.preferredHeight);
        // The rect's centre moves down by half its growth: a start y of 0 and height of 100 with a
        // preferred height of 160 gives a y of -30.
        float posy = _sourceY-(_textTrans.sizeDelta.y - _sizeY)*0.5f;
        _textTrans.anchoredPosition = new Vector3(_textTrans.anchoredPosition.x, posy, 0);

		float h = _content.preferredHeight + _titleHeight;
        _item.preferredHeight = h;
        return h;
	}

    private void OnHrefClick(string url)
    {
        ValbeRo.MonoManagerBase<ValbeRo.BrowersManager, ValbeRo.IBrowersManager>.instance.showByBrowser(url);
    }
}
