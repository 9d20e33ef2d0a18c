/*
 * Shows one chest cost entry. onAwake finds the Icon image and the QWText label, and Init stores
 * the entry and fills in the formatted amount and the atlas sprite.
 */
using UnityEngine;
using ValbeRo;
using DG.Tweening;
using QWData;
using UnityEngine.UI;

public class TreasureCostItem : QWMonoBehaviour
{

    private Image _image;
    private QWText _countQwText;
    TreasureCostItemInfo _costItemInfo;
    
    protected override void onAwake()
    {

        base.onAwake();
        _image = UITools.findChild<Image>(_transform, "Icon", false); 
        _countQwText = UITools.findChild<QWText>(_transform, "QWText", false);   
    }

    public void Init(TreasureCostItemInfo data)
    {
        _costItemInfo = data;
        showData( );
    }

    private void showData()
    {
        // A null entry leaves the previous amount and icon on screen.
        if (_costItemInfo == null)
        {
            return;
        }
        _countQwText.text = GlobalTool.formateMoney(_costItemInfo.cost, GlobalTool.FormateMoneyType.TypeFloatW);
        ImageEx.setPic(_image, _costItemInfo.atlasName, _costItemInfo.pngName);
    }
}
