/*
 * Mall pay card that picks its background and payment channel from its selected mall type. Awake
 * wires the pay button and sets the background only once, so the type must be set before Awake
 * runs for the background to match. Changing the type later affects only the payment code.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;

public class MallCardPanel : QWMonoBehaviour
{
    QWButton _btnPay = null;
    Image _imgShopbg = null;

    MallWindow.SelectedMallType curSelectedMallType;
    public MallWindow.SelectedMallType CurSelectedMallType
    {
        get { return curSelectedMallType; }
        set { curSelectedMallType = value; }
    }

    void Awake()
    {
        _btnPay = UITools.findChild<QWButton>(_transform, "BtnPay", false);
        _btnPay.onClickFunc = OnBtnPayClick;
        _imgShopbg = UITools.findChild<Image>(_transform, "Showbg/Showbg", false);
        SetShopbg();
    }
    
    void SetShopbg()
    {
        // Types other than EPay and Mole leave the image untouched.
        if (CurSelectedMallType == MallWindow.SelectedMallType.EPay)
            ImageEx.SetCdnImage(_imgShopbg, "https://cdn.example/res/gameyuenan_item/201712081331/shopbg1.jpg", true, true);
        else if (CurSelectedMallType == MallWindow.SelectedMallType.Mole)
            ImageEx.SetCdnImage(_imgShopbg, "https://cdn.example/res/gameyuenan_item/201712081331/shopbg2.jpg", true, true);
    }

    void OnBtnPayClick()
    {
        var _clientInfo = MonoManagerBase<ClientManager, IClientManager>.instance.client;
        // The payment starts as the client's firstSdkPayFrom value; EPay and Mole replace it with
        // the fixed codes 45 and 46.
        var payment = _clientInfo.firstSdkPayFrom;
        if (CurSelectedMallType == MallWindow.SelectedMallType.EPay)
            payment = 45;
        else if (CurSelectedMallType == MallWindow.SelectedMallType.Mole)
            payment = 46;

        PaymentManger.instance.pay(new RechargeItem(7, RechargeType.Nomarl, payment, 0));
    }
}
