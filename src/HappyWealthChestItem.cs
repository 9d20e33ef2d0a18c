/*
 * Drives one chest cell. Init stores the chest data and shows the chest either opened, with its
 * downloaded icon and count, or closed, with a placeholder picture and an open button. Clicking
 * the button compares the user's score with the single-grid cost. If the score is short, it offers
 * a cancel or a jump to the mall window. Otherwise it sends a single open request for this chest's
 * index and starts the open animation straight away, without waiting for a reply. Awake must run
 * before Init, because Init uses the data module and image references that Awake caches.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class HappyWealthChestItem : QWMonoBehaviour {

    Image                   OffTexture;
    HappyChestItem          ChestData;            // 数据
    string                  BaseIconUrl;          // 宝箱前缀 
    DataWealth              DataScript;           // 数据脚本
    QWButton                OnBtn;                // 开宝箱按钮   
    Text                    NumLabel;             // 抽奖次数     
    Animator                Anim;                 

    enum Status {
        UnOpen = 0,
        Open = 1,
    }

    void Awake() {
        OnBtn               = QWButton.initButton(transform, "On", ReqGetReward, true);
        DataScript          = DataModule<DataWealth>.instance; 
        Anim                = transform.FindChild("Open").GetComponent<Animator>();
        OffTexture          = transform.FindChild("Open/Open").GetComponent<Image>();
        // The count label sits under the opened image, so it is visible only while the Open object
        // is active.
        NumLabel            = OffTexture.gameObject.transform.FindChild("Label").GetComponent<Text>();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="data"></param>
    public void Init(HappyChestItem data) {
        ChestData           = data;
        BaseIconUrl         = DataScript.GetWealthUserData().BaseIconUrl;
        SetImageIcon();
    }

    /// <summary>
    /// 点击按钮处理
    /// </summary>
    void ReqGetReward() {
        WealthUserData data = DataScript.GetWealthUserData();
        // A score equal to the cost is enough; the prompt shows only when UserScore is strictly
        // below SingleGridScore.
        if (data.UserScore < data.SingleGridScore) {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(200207), 
                ()=> { WindowManager.CreateWindow<MallWindow>(); });
            MessageNotify.instance.showNotify(LanguageManager.getValue(17101200), string.Empty, false, true);
        } else {
            ReqmsgBase.getNewItem<DaldaDor.ReqTreasureOpenChest>().Req(WEALTH_OPEN_TYPE.Single, ChestData.Index);
            PlayAnimator();
        }
    }

    /// <summary>
    /// 开启动画
    /// </summary>
    public void PlayAnimator () {
        // Hiding the button prevents a second click on the same chest.
        OnBtn.gameObject.SetActive(false);
        Anim.gameObject.SetActive(true);
        Anim.enabled = true;
    }

    /// <summary>
    /// 根据状态设置图片
    /// </summary>
    void SetImageIcon() {
        // Any status other than 1 is treated as unopened.
        if ((Status)ChestData.Status == Status.Open) {
            OffTexture.transform.parent.gameObject.SetActive(true);
            OffTexture.transform.parent.FindChild("On").gameObject.SetActive(false);
            // The icon path is BaseIconUrl followed by IconId and then .png.
            ValbeRo.ManagerBase<ValbeRo.CdnFileManager, ValbeRo.ICdnFileManager>.instance.DownImage(OffTexture, BaseIconUrl + ChestData.IconId + ".png");
            OnBtn.gameObject.SetActive(false);
            SetNumLabel(ChestData.Number.ToString());
        } else {
            OffTexture.transform.parent.gameObject.SetActive(false);
            ImageEx.setPic(OffTexture, "Atlas/Common/Common2", "Qipao");
            OnBtn.gameObject.SetActive(true);
            SetNumLabel(string.Empty);
        }
    }

    /// <summary>
    /// 设置抽奖次数
    /// </summary>
    /// <param name="num"></param>
    void SetNumLabel(string num) {
        NumLabel.text = num;
    }
}
