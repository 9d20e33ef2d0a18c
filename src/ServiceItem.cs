/*
 * Shows one service entry as a table row with its name and content, and on its button passes the
 * content to GlobalTool.onCopyStr and shows a localized toast.
 */
using UnityEngine.UI;
using UnityEngine;
using ValbeRo;

public class ServiceItem : UITableItemBase
{
    private QWText          _name;
    private Text            _content;
    private QWButton        _btnCopy;

    private QWData.ServiceInfoCell serviceInfo;

    protected override void onAwake()
    {
        base.onAwake();
        _name       = UITools.findChild<QWText>(transform, "name", false);
        _content    = UITools.findChild<Text>(transform, "name/content", false);
        _btnCopy    = UITools.findChild<QWButton>(transform, "btnCopy", false);
        _btnCopy.onClickFunc = OnCopyClick;
    }

    public override void clear()
    {
        serviceInfo = null;
    }

    private void OnCopyClick()
    {
        GlobalTool.onCopyStr(serviceInfo.content);
        ManagerBase<ValbeRo.TipsManager,ITipsManager>.instance.CreateToast(LanguageManager.getValue(171026006));
    }

    /// <summary>
    /// Reads serviceInfo, so init must have run with a ServiceInfoCell first; OnCopyClick needs the
    /// same.
    /// </summary>
    public override void show()
    {
        _name.text = serviceInfo.name;
        _content.text = serviceInfo.content;
    }

    public override void init(object data)
    {
        serviceInfo = (QWData.ServiceInfoCell)data;
    }
}
