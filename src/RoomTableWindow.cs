/*
 * Lists the high room's tables from DataRoomTable, with a quick-join button and a refresh button.
 * Both buttons look up the high room lazily through init(). Refresh requests the table list again
 * and locks itself for a countdown, which repeated invokes of onFreshClick drive.
 */
using QWData;
using ValbeRo;
using UnityEngine.UI;

public class RoomTableWindow : WindowBase
{
    private RoomItem _roomitem;
    private UITable _tableList;  //桌子列表（右边滚动列表）

    private QWButton _btnFresh;
    private Text _btnFreshText;

    private int num;     //刷新按钮倒计时

    protected override void onAwake()
    {
        //挂载脚本进行二次修改
        _tableList = UITools.findChild<UITable>(_window, "TableList/Content", false);
        //设置物体样子
        _tableList.SetItemPrefab("UIItem/TableItem", "TableItem");

        _btnFreshText = UITools.findChild<Text>(_window, "btnFresh/QWText", false);
        //按钮内容初始化并且添加按钮的回调事件
        //按钮的回调事件有时候会找不到  1.改变按钮的types 2.添加一个触发器 3.检查通过字符串调用方法的名字是否存在
        _btnFresh = QWButton.initButton(_window, "btnFresh", onFresh, true);
        //跳转回调
        QWButton.initButton(_window, "btnQuickJoin", onQuickJoin, true);
        _btnFreshText.text = LanguageManager.getValue(130446);
    }

    private void init()
    {
        // The room is looked up once and then cached; if there is none, both buttons do nothing.
        if (_roomitem == null)
        {
            _roomitem = DataModule<DataRoomList>.instance.getNormalItem(NORMAL_ROOMLEVEL.HIGH);
        }
    }

    /// <summary>
    /// 点击快速进入按钮时执行的回调
    /// </summary>
    private void onQuickJoin()
    {
        init();
        if (_roomitem != null)
        {
            MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.joinGame(_roomitem.id);
        }
    }

    private void onFresh()
    {
        init();
        if (_roomitem != null)
        {
            num = 3;
            // The first call runs at once and then every second, showing 3, 2, 1. On the fourth
            // call, three seconds in, num is 0, so the button is re-enabled and the repeat is
            // cancelled.
            InvokeRepeating("onFreshClick", 0, 1);
            ReqmsgBase.getNewItem<DaldaDor.ReqRoomTable>().req(_roomitem.id);
        }
    }

    protected override void onShow()
    {
        base.onShow();
        _tableList.ShowTable(DataModule<DataRoomTable>.instance.getTableList(), false);
    }

    /// <summary>
    /// This method is called by name through InvokeRepeating and CancelInvoke, so its name must
    /// match those strings.
    /// </summary>
    [Beebyte.Obfuscator.SkipRename]
    private void onFreshClick()
    {
        if (num <= 0)
        {
            _btnFresh.interactable = true;
            _btnFreshText.text = LanguageManager.getValue(130446);
            CancelInvoke("onFreshClick");
        }
        else
        {
            _btnFresh.interactable = false;
            _btnFreshText.text = string.Format("{0}", num--);
        }
    }
}
