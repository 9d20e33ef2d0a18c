/*
 * Runs the dole flow across the game and the hall. show requests the dole info, and setDoleInfo
 * stores the remaining claims and the money and opens an in-game prompt. Choosing to claim sets
 * shouldShow and leaves the game scene. On the next enterHall, the hall prompt appears, its
 * confirm button sends the claim request, and the flag is cleared.
 */
using UnityEngine;
using ValbeRo;
using DaldaDor;
using FishStructs;

public class DoleManager : ManagerBase<DoleManager, IDoleManager>, IDoleManager {

    int times;  //还可以领取的次数
    uint money;    //可以领取的积分

    private bool shouldShow;

    public override void init()
    {
        base.init();
        times = 0;
        money = 0;

        shouldShow = false;
    }

    public bool ShouldShowDole
    {
        get { return shouldShow; }
    }

    public void show()
    { 
        ReqDoleInfo.sendRequest();
    }

    /// <summary>
    /// The times argument is the number already claimed out of four. For example, 1 gives 3
    /// remaining, and 6 gives 0 because the result is clamped. The cast to int lets the subtraction
    /// go negative instead of wrapping.
    /// </summary>
    public void setDoleInfo(uint times, uint money)
    {
        //还可以领取的次数 = 总次数 - 已经领取的次数
        this.times = Mathf.Max((4 - (int)times), 0);
        this.money = money;

        showDoleInGame(); 
    }

	private void showDoleInGame()
    {
        // With no claims left, the prompt offers recharge and exchange instead of a claim.
        if (times > 0)
        {
            showAvailable();
        }
        else
        {
            showDisavailable();
        }  
    }

    private void showAvailable()
    {
        string strTimes = string.Format(ValbeRo.LanguageManager.getValue(150266), times);
        string strContent = string.Format("{0}\n{1}", LanguageManager.getValue(150264), strTimes);
        // OK claims and Cancel recharges. Both buttons are set before showNotify displays the
        // message.
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, ValbeRo.LanguageManager.getValue(150265), goClaim);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, ValbeRo.LanguageManager.getValue(150242), goRecharge);
        MessageNotify.instance.showNotify(strContent, ValbeRo.LanguageManager.getValue(171030004), true, true);
    }

    private void goClaim()
    {
        // The flag outlives the scene exit, so enterHall can show the claim prompt in the hall.
        shouldShow = true;
        GameController.instance.exitGameScene(false);
    }

    private void goRecharge()
    {
        ValbeRo.PaymentManger.instance.GoCharge();
    }

	private void showDisavailable()
    {
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150242), goRecharge);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(150410), goExchange);
        MessageNotify.instance.showNotify(LanguageManager.getValue(130006), ValbeRo.LanguageManager.getValue(171030004), true, true);
	}

    private void goExchange()
    { 
        WindowManager.CreateWindow<ExchangeCoinWindow>(false, true, true, null);
	}

	private void showDoleInHall()
    {
        string strTimes = string.Format(ValbeRo.LanguageManager.getValue(150266), times.ToString().setRGB("ff5a00"));
		string strMoney = string.Format(ValbeRo.LanguageManager.getValue(171030005), money.ToString().setRGB("ff5a00"));
		string strContent = string.Format("{0}\n{1}",strTimes,strMoney);
		
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm,LanguageManager.getValue(150244),goGetDole);
        MessageNotify.instance.showNotify(strContent, ValbeRo.LanguageManager.getValue(171030004), true, true);
        // Cleared once shown, so later hall entries skip the prompt until another claim is chosen.
        shouldShow = false;
	}
    
	private void goGetDole()
    {
        ReqGetDole.sendRequest();
	}
    
	public override void enterHall ()
    {
		base.enterHall ();
        if(shouldShow)
        {
            showDoleInHall();
        }
    }
}
