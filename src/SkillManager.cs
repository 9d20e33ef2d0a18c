/*
 * Keeps one SkillBase per PropsType and drives the use-or-buy flow for skill props. When props are
 * held, ExecSkill sends a use request. When none are held but enough currency is, it flags the
 * skill isWaitExec and sends a buy request, and the buy-response event then sends the use request.
 * A successful use response starts the skill, cooldown notices set its CD, and backpack changes
 * redisplay its button unless a buy is pending. Events only reach skills already registered
 * through AddSkill.
 */
using FishStructs;
using QWData;
using ValbeRo;
using LanvoVex;
using DaldaDor;
using System.Collections.Generic;

public class SkillManager : QWMonoBehaviour, ISkillManager
{
    /// <summary>
    /// Keyed by each skill's type. Adding a second skill of the same type replaces the first.
    /// </summary>
    Dictionary<PropsType, SkillBase> _skillList = new Dictionary<PropsType, SkillBase>();

    protected override void onAwake()
    {
        _skillList.Clear();
        // Four event subscriptions connect the asynchronous server responses to the request calls
        // made in ExecSkill.
        register(Event_UI.recvUsePropsResponse, OnRecvExecRet);
        register(Event_UI.recvBuyPropsResponse, OnBuyRet);
        register(Event_UI.recvBackpackModelChange, BackpackModelChange);
        register(Event_UI.recvPropsCDResponse, SetCD);
    }

    //get a props , if some ,execute this; if other , buy one ; if not enougth currency , will ask to recharge;
    public void ExecSkill(PropsType type)
    {
        SkillBase skill = GetSkill(type);
        if (null == skill)
            return;
        // The flag is cleared first, so any earlier pending buy is forgotten, and the early
        // returns below leave it false.
        skill.isWaitExec = false;
        PropsInfo info = skill.GetData();
        if (null == info)
            return;

        if (info.PropsCount <= 0)
        {
            Currency.CurrencyType costType = (Currency.CurrencyType)info.buyCurrencyType;
            // For example, a price of 100 against a balance of 99 opens the recharge prompt
            // instead of buying.
            if (GetConditionByType(costType) < info.buyPropsPrice)
            {
                string str = GetCurrencyDes(costType);
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(171020100), GoRecharge);
                MessageNotify.instance.showNotify(str, string.Empty, false, true);
                return;
            }
            // The flag makes OnBuyRet continue into the use request once the purchase response
            // arrives.
            skill.isWaitExec = true;    // have enough currency , will buy and exec this skill;
            // Buys exactly one item of this props type.
            ReqmsgBase.getNewItem<ReqNewBuyItem>().Request((uint)type, 1);
            return;
        }
        else
        {
            ReqExecSkill(skill.type);
        }
    }

    protected string GetCurrencyDes(Currency.CurrencyType type)
    {
        switch (type)
        {
            case Currency.CurrencyType.Coin:
                return LanguageManager.getValue(130006);
            case Currency.CurrencyType.Diamond:
                return LanguageManager.getValue(130294);
            case Currency.CurrencyType.Ticket:
                // The ticket description joins two language entries.
                return LanguageManager.getValue(150011) + LanguageManager.getValue(150115);
            default:
                return LanguageManager.getValue(130330);
        }
    }

    uint GetConditionByType(Currency.CurrencyType type)
    {
        switch (type)
        {
            case Currency.CurrencyType.Coin:
                return DataModule<DataUser>.instance.coin;
            case Currency.CurrencyType.Diamond:
                return DataModule<DataUser>.instance.diamond;
            case Currency.CurrencyType.Ticket:
                return DataModule<DataUser>.instance.lottery;
            default:
                // Currency types not listed are checked against the diamond balance.
                return DataModule<DataUser>.instance.diamond;
        }
    }

    public SkillBase GetSkill(PropsType type)
    {
        // Returns null for unregistered types, and every caller checks for that.
        return _skillList.ContainsKey(type) ? _skillList[type] : null;
    }

    void SetCD(int id, object param)
    {
        var newItem = param as protoUserSkillDurationNotify;
        // The cooldown is routed by the notice's item type id, cast to PropsType.
        SkillBase skill = GetSkill((PropsType)newItem.item_typeid);
        if (null == skill) return;
        skill.SetCDTime(newItem.cd);
    }

    void BackpackModelChange(int id, object param)
    {
        SkillBase skill = GetSkill((PropsType)param);
        if (null == skill) return;
        // While a buy-then-use is pending, the backpack change does not redisplay the button.
        if (skill.isWaitExec)
            return;
        skill.ShowBtn();
    }

    void OnBuyRet(int id, object param)
    {
        var newInfo = param as protoBuyItemResponse;
        SkillBase skill = GetSkill((PropsType)newInfo.item_typeid);
        if (null == skill)
            return;
        // Buy responses not started by ExecSkill are ignored. The flag is cleared even on failure,
        // so a failed buy no longer blocks button refreshes.
        if (!skill.isWaitExec)
            return;
        skill.isWaitExec = false;
        if (newInfo.result != 0) 
            return;

        // Only a successful purchase leads to the use request.
        ReqExecSkill(skill.type);
    }

    void ReqExecSkill(PropsType type)
    {
        ReqmsgBase.getNewItem<ReqUseProps>().Request((uint)type,1);
    }

    void OnRecvExecRet(int id, object param)
    {
        var rewardItem = param as protoUseItemResponse;
        SkillBase skill = GetSkill((PropsType)rewardItem.itemTypeId);
        if (null == skill)
            return;

        // A nonzero result leaves the skill unstarted.
        if (rewardItem.result != 0)
            return;

        skill.StartSkill();
    }
    
    public void AddSkill<T>(SkillButton btn) where T : SkillBase, new()
    {
        // The dictionary key is read from skill.type after Init runs, so the entry follows the
        // type the skill holds at that point.
        var skill = System.Activator.CreateInstance<T>();
        skill.Init(btn);
        _skillList[skill.type] = skill;
    }
	
	/// <summary>
	/// Confirm-button callback for the insufficient-currency notice, which opens the payment flow.
	/// </summary>
	static void GoRecharge()
    {
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
    }

}
