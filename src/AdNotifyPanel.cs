/*
 * Shows an advertisement image and, when it is tapped, opens the destination chosen by the ad's
 * type. All ad data comes from the shared DataAdNotify instance. onAwake wires the tap handler,
 * onShow loads the image from that instance's url, and the tap handler reads its type and url
 * again when the tap happens.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class AdNotifyPanel : WindowBase
{
    private Image _image;

    public AdNotifyPanel()
    {
    }

    protected override void onAwake()
    {
        _image = UITools.findChild<Image>(_window, "Image");
        // The same "Image" child is fetched again as a QWButton, so the picture itself is the tap
        // target.
        var adNode = UITools.findChild<QWButton>(_window, "Image");
        adNode.onClickFunc = OnImageClicked;
    }

    protected override void onShow()
    {
        base.onShow();

        // The url field serves two purposes: here it is the image source, and for URL-type ads it
        // is also the link opened on tap.
        ImageEx.SetCdnImage(_image, DataAdNotify.instance.url, true, true);
    }

    void OnImageClicked()
    {
        // Every type except URL clears the start-window list first, including types whose case
        // below does nothing. URL only opens the browser and leaves the list untouched.
        if (DataAdNotify.instance.type != AdNotifyType.URL)
        {
            StartWindowMgr.instance.ClearList();
        }

        switch(DataAdNotify.instance.type)
        {
            case AdNotifyType.URL:
                BrowersManager.instance.showUrl(DataAdNotify.instance.url);
                break;
            case AdNotifyType.Activity:
                WindowManager.CreateWindow<ActivityWindow>(false, true, true, null);
                break;
            case AdNotifyType.Mall:
                WindowManager.CreateWindow<MallWindow>(false, true, true, null);
                break;
            case AdNotifyType.JJC:
                WindowManager.CreateWindow<MatchWindow>(false, true, true, null);
                break;
            case AdNotifyType.MysteryShop:
                WindowManager.CreateWindow<MysteryShopWindow>(false, true, true, null);
                break;
            // FishMaster, FreeCoinTree and AccountManage only get the list clearing above.
            case AdNotifyType.FishMaster:
                break;
            case AdNotifyType.FreeCoinTree:
                break;
            case AdNotifyType.AccountManage:
                break;
            case AdNotifyType.NovicePackage:
                // Both package types also drop the FISHSCROE start window before they navigate.
                StartWindowMgr.instance.RemoveStartWindow(StartWindowMgr.FISHSCROE);
                PaymentManger.instance.GoChargeGuide();
                break;
            case AdNotifyType.DailyPackage:
                StartWindowMgr.instance.RemoveStartWindow(StartWindowMgr.FISHSCROE);
                WindowManager.CreateWindow<DailyPackageWindow>(false, true, true, null);
                break;
            case AdNotifyType.Unkown:
            default:
                break;
        }
    }
}
