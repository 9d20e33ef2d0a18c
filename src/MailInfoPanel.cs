/*
 * Shows a mail's text and its rewards in a popup window, then requests that mail's reward and
 * hides the window when the button is clicked. onAwake finds the window, button, text and reward
 * slot objects. ShowMailInfo stores the mail, clears the slots and refills them through SetReward,
 * which places currency first and parsed items last.
 */
using QWData;
using UnityEngine;
using ValbeRo;
using UnityEngine.UI;
using System.Collections.Generic;


public class MailInfoPanel : QWMonoBehaviour
{
	protected override void onAwake()
	{
		base.onAwake();
		_window = _transform.FindChild("Window").gameObject;
		_btnSure = UITools.findChild<QWButton>(_window.transform, "BtnSure");
		_txtMailInfo = UITools.findChild<QWText>(_window.transform, "MailInfoLabel");
		InitGoRewardList();
		_window.SetActive(false);
		_btnSure.onClickFunc = OnBtnSureClick; 
	}

	public void ShowMailInfo(CurrentMailInfo info)
	{
		_window.SetActive(true);
		// Slots are reused between mails, so ones shown for the previous mail are hidden before
		// refilling.
		HideReward();
		_mailInfo = info;
		_txtMailInfo.text = LanguageManager.getValue(130038) + DataModule<DataUser>.instance.nick + ":\n" + "     " + _mailInfo.content;
		// An items value of "0" passes this test but SetReward skips it, so the button text
		// changes with no item slot shown.
		if (_mailInfo.coin != 0 || _mailInfo.money != 0 || _mailInfo.ticket != 0 || _mailInfo.items != string.Empty)
		{
			SetReward(_mailInfo.coin, _mailInfo.money, _mailInfo.ticket, _mailInfo.items);
			_btnSure.Text.text = LanguageManager.getValue(150244);
		}
		else
		{
			_btnSure.Text.text = LanguageManager.getValue(LanguageKeyDefine.Confirm);
		}
	}

	private void SetReward(int coin, int money, int ticket, string item)
	{
		// Slots fill in the order gold, lottery, diamonds, then items; for coin 5 and money 3,
		// gold takes slot 0, diamonds slot 1, and items begin at slot 2.
		int index = 0;
		if(coin!=0)
		{
			AddNormalReward("Icon_Gold",coin,index);
			index++;
		}
		if(ticket != 0)
		{
			AddNormalReward("Icon_Lottery",ticket,index);
			index++;
		}
		if(money != 0)
		{
			AddNormalReward("Icon_Diamonds",money,index);
			index++;
		}
		if(item!=string.Empty && item != "0")
		{
			ShowItemReward(item,index);
		}
	}

	private void HideReward()
	{
		for(int i = 0; i < _goNormalRewardList.Count; i++)
		{
			_goNormalRewardList[i].SetActive(false);
		}
	}

	private void AddNormalReward(string spriteName, int count, int index)
	{
		GameObject go = _goNormalRewardList[index];
		QWText txt = go.transform.FindChild("QWText").GetComponent<QWText>();
		go.SetActive(true);
		Image image = go.transform.FindChild("Image").GetComponent<Image>();
		ImageEx.setPic(image, "Atlas/Common/Common2",spriteName);
		txt.text = count.ToString();
	}

	private void AddItemReward(uint itemId, string strCount,int index)
	{
		GameObject go = _goNormalRewardList[index];
		go.SetActive(true);
		QWText txt = go.transform.FindChild("QWText").GetComponent<QWText>();
		txt.text = strCount;
		Image image = go.transform.FindChild("Image").GetComponent<Image>();
		// The icon is set in the callback once the item lookup returns, so it can appear after the
		// slot is shown.
		ItemsManager.instance.GetBackpackItemFromServer(itemId, (x)=>{ImageEx.setPic(image,"Atlas/Shop/Shop", x.pngUrl); });
	}

	void ShowItemReward(string item, int index)
	{
		// Entries are "id:count" pairs joined by ';'; for "101:2;abc:1" only 101 takes a slot,
		// since an id that fails to parse is skipped without using one.
		string[] strItemInfoList = item.Split(';');
		for(int i = 0; i < strItemInfoList.Length; i++)
		{
			// Only four slots are created, so parsing stops once index reaches 4.
			if(index==4)
			{
				Debug.LogError(string.Format("Item = {0}  Outof Range", item));
				break;
			}
			string[] temp = strItemInfoList[i].Split(':');
			if(temp.Length!= 2)
			{
				Debug.LogError(string.Format("ItemName = {0} is error formate", strItemInfoList[i]));
				continue;
			}
			uint itemId = 0;
			if(uint.TryParse(temp[0],out itemId))
			{
				AddItemReward(itemId,temp[1],index);
				index++;
				continue;
			}
		}
	}

	private void OnBtnSureClick()
	{
		// _mailInfo is set only by ShowMailInfo, so this click relies on that call having come
		// first.
		ManagerBase<MailManager, IMailManager>.instance.SendMailRewardReq(_mailInfo.id);
		_window.SetActive(false);
	}

	private void InitGoRewardList()
	{
		for(int i = 0; i < 4; i++)
		{
			// A destroyed slot is left out, which shifts later slots down in the list.
			GameObject go = _transform.FindChild("Window/NormalReward/NormalReward" + i).gameObject;
			if(SystemObjectEx.IsNullOrDestroyed(go))
			{
				continue;
			}
			go.SetActive(false);
			_goNormalRewardList.Add(go);
		}
	}
	
	private GameObject _window;
	private QWButton _btnSure;
	private QWText _txtMailInfo;
	private List<GameObject> _goNormalRewardList = new List<GameObject>();
	private CurrentMailInfo _mailInfo;
}
