/*
 * Drives the lucky-cat activity panel, reading all of its state from the DataModule<DataLuckyCat>
 * singleton and reacting to the events raised when server responses arrive. On start it shows a
 * wait window and requests the activity info. When the info arrives, show fills in the left count,
 * the cost and the prize labels and asks for the win records. The draw button sends a draw
 * request, and the draw response updates the data, toasts its message, plays the cat animation and
 * refreshes the panel. Win records are requested again at most once a minute from onUpdate and
 * rebuilt into the text view whenever they arrive.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using FishStructs;
using System;

public class LuckyCatPanel : ActivityPanelBase
{
    QWText txtLelfTimes;
    QWText txtCost;
    List<QWText> prizes = new List<QWText>();
    Animator animatorLuckyCat;
    QWButton btnDraw;
    UITable table;
    QWTextView textView;
    /// <summary>
    /// The time of the last timed record request; setting it in onStart makes the first timed
    /// request come 60 seconds after start.
    /// </summary>
    DateTime lastUpdateTime;
    protected override void onAwake()
    {
        base.onAwake();

        txtLelfTimes = UITools.findChild<QWText>(_transform, "LeftTimes");
        txtCost = UITools.findChild<QWText>(_transform, "Cost/Amount");

        animatorLuckyCat = UITools.findChild<Animator>(_transform, "LuckyCat");

        btnDraw = QWButton.initButton(_transform, "BtnTease", onBtnDrawClicked);
        QWButton.initButton(_transform, "LuckyCat", onLuckyCatClicked);

        table = UITools.findChild<UITable>(_transform, "Bulleting/TableList/Viewport/Content");
        table.SetItemPrefab("UIItem/ActivityLuckyCatRecordCell", "ActivityLuckyCatRecordCell");

        textView = UITools.findChild<QWTextView>(_transform, "QWTextView");

        // Gathers the five prize labels under Prize0 to Prize4, each from a child named "Prize1";
        // label i shows the reward at position i of rewardIds.
        for(int i = 0; i < 5; i++)
        {
            string path = string.Format("Prize{0}/Prize1", i);
            QWText prize = UITools.findChild<QWText>(_transform, path);
            prizes.Add(prize);
        }

        register(Event_Activity.recvLuckyCatInfo, onRecvLuckyCatInfo);
        register(Event_Activity.recvActivityDraw, onRecvActivityDraw);
        register(Event_Activity.recvLuckyCatRecord, onRecvLuckyCatRecord);
    }

    protected override void onStart()
    {
        base.onStart();
        // The wait window stays up until onRecvLuckyCatInfo hides it.
        WaitWindow.instance.show();
        DataModule<DataLuckyCat>.instance.reqLuckyCatInfo();
        lastUpdateTime = DateTime.Now;
    }

    private void show()
    {
        // Every refresh also asks for records, so they are renewed after the info response and
        // after each draw.
        DataModule<DataLuckyCat>.instance.reqRecord(activityInfo.id);

        // With no draws left the button is disabled, so no draw request can be sent from it.
        btnDraw.SetEnable(DataModule<DataLuckyCat>.instance.leftTimes > 0);

        txtLelfTimes.text = string.Format(LanguageManager.getValue(180103001), DataModule<DataLuckyCat>.instance.leftTimes);
        // A fixed prefix, then the cost and the currency name with no separator between them.
        txtCost.text = string.Format("消耗:{0}{1}", DataModule<DataLuckyCat>.instance.cost, DataModule<DataLuckyCat>.instance.costCurrency.name);

        var prizeIds = DataModule<DataLuckyCat>.instance.rewardIds;
        foreach (var id in prizeIds)
        {
            // The label is captured in an object so the asynchronous callback writes to the right
            // one; IndexOf gives the first position, so a repeated id writes its first label
            // twice.
            var package = new
            {
                text = prizes[prizeIds.IndexOf(id)]
            };

            ManagerBase<RewardManager, IRewardManager>.instance.getReward(id, (rewardData) =>
            {
                if (package.text == null)
                {
                    return;
                }

                RewardData.RewardItem info = rewardData.rewardItem;
                // For an item the data holds its id, and the name comes from the server.
                if (info.type == RewardData.RewardType.Item)
                {
                    // The item name arrives through a second callback, so the label is filled in
                    // only when that callback runs; any other reward type carries a Currency in
                    // data.
                    ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer((uint)info.data, (item) =>
                    {
                        package.text.text = string.Format("{0}{1}", info.amount, item.itemName);
                    });
                    return;
                }
                Currency currency = info.data as Currency;
                package.text.text = string.Format("{0}{1}", info.amount, currency.name);
            });
        }
    }

    private void onRecvLuckyCatInfo(int id, object param)
    {
        WaitWindow.instance.hide();
        show();
    }

    private void onRecvActivityDraw(int id, object param)
    {
        WaitWindow.instance.hide();
        // Responses of any other type, or for a different activity, are ignored, but the wait
        // window is already hidden.
        protoLotteryDrawResponse msg = param as protoLotteryDrawResponse;
        if (msg == null)
        {
            return;
        }

        if(msg.actiId != activityInfo.id)
        {
            return;
        }

        // The data module is updated first, so the toast and show read the values after the draw.
        DataModule<DataLuckyCat>.instance.onRecvActivityDraw(msg);

        ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(DataModule<DataLuckyCat>.instance.message);

        beginAnimator();
        show();
    }

    private void onRecvLuckyCatRecord(int id, object param)
    {
        // Strips CR and LF from each record so that each one takes exactly one line, for example
        // "a\r\nb" becomes "ab\n".
        StringBuilder builder = new StringBuilder();
        string str;
        foreach (var item in DataModule<DataLuckyCat>.instance.records)
        {
            str = item.Replace("\n", string.Empty);
            str = str.Replace("\r", string.Empty);
            builder.AppendFormat("{0}\n", str);
        }

        textView.text = builder.ToString();
    }

    void beginAnimator()
    {
        animatorLuckyCat.SetTrigger("on");
    }

    void onLuckyCatClicked()
    {
        beginAnimator();
    }

    void onBtnDrawClicked()
    {
        WaitWindow.instance.show();
        DataModule<DataLuckyCat>.instance.reqPrizeDraw(activityInfo.id);
    }

    protected override void onUpdate()
    {
        base.onUpdate();
        // Runs every frame but sends a record request at most once per 60 seconds, because
        // lastUpdateTime is reset only when a request goes out.
        DateTime dt = DateTime.Now;
        TimeSpan span = dt - lastUpdateTime;
        if (span.TotalSeconds < 60)
        {
            return;
        }

        lastUpdateTime = dt;
        DataModule<DataLuckyCat>.instance.reqRecord(activityInfo.id);
    }
}
