/*
 * Runs the message board window, which lists messages, pages through them, publishes new ones and
 * shows the publishing cost. onAwake finds the widgets, subscribes to the board's UI events and
 * requests the newest messages at once. The page-up and page-down callbacks only record a
 * direction, and the next drag end turns it into a page request. Every list reply arrives in
 * RefreshPanel, which redraws the table and hides the wait window. A successful publish triggers a
 * fresh request.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using QWData;
using ValbeRo;
using DaldaDor;

/// <summary>
/// 留言板Panel
/// </summary>
public class MessageBoardPanel : WindowBase
{
	QWButton _btnSend;  //发送留言
	QWButton _btnRrefresh;  //刷新
	QWText _txtRefreshCount;   //涮新次数
	QWText _txtCost;	//消费钻石
	MsgbrdRect _scrollRect;
	InputField _inputContent;
	Text _txtInputFieldPlaceholder;		//免费刷新内容
	UITable _tableItem;
	/// <summary>
	/// -1 after a page-down callback, 1 after page-up, and reset to 0 by each list reply, so a drag
	/// end with no page callback since the last reply sends nothing.
	/// </summary>
	int _pagePosition;

	public MessageBoardPanel()
		: base()
	{
	}

	void InitView()
	{
		_inputContent = UITools.findChild<InputField>(transform, "window/InputField", false);
		_txtInputFieldPlaceholder = UITools.findChild<Text>(transform, "window/InputField/Placeholder", false);
		_btnSend = UITools.findChild<QWButton>(transform, "window/btnSend", false);
		_txtCost = UITools.findChild<QWText>(transform, "window/btnSend/Money", false);
		_txtRefreshCount = UITools.findChild<QWText>(transform, "window/btnRefresh/QWText", false);
		_scrollRect = transform.FindChild("window/MessageList").GetComponent<MsgbrdRect>();
		_txtRefreshCount.text = string.Empty;
		_btnSend.onClickFunc = OnPressSend;
		_tableItem = UITools.findChild<UITable>(transform, "window/MessageList/Viewport/MsgContent", false);
		_tableItem.SetItemPrefab("UIItem/MessageBoardItem", "MessageBoardItem");
		_btnRrefresh = UITools.findChild<QWButton>(transform, "window/btnRefresh", false);
		_btnRrefresh.onClickFunc = OnPressRefresh;
		_scrollRect.pageOffset = 30;
	}

	protected override void onAwake()
	{
		InitView();
		register(Event_UI.recvMsgBoardInfo, RefreshPanel);
		register(Event_UI.recvPublishMsg, OnRspPublishMsg);
		register(Event_UI.syncNewMsgNotify, OnRedDotRefresh);
		// Shows the wait window and disables refresh before the window's first list reply.
		OnPressRefresh();
	}

	protected override void onStart()
	{
		_scrollRect.DragEnd = () =>
		{
			OnScrollRect();
		};
		// A description cached from an earlier opening is reused. Otherwise it is fetched once
		// from entry 1018, and if that returns null the cost and placeholder labels are never
		// filled.
		if (DataMessageBoard.instance.MessageBoardDes != null)
		{
			SetData();
		}
		else
		{
			//获取消费信息
			ManagerBase<DictCommenManager, IDictCommenManager>.instance.getDictCommen(1018, (common) =>
			{
				if (common != null)
				{
					MessageBoardDes des = new MessageBoardDes();
					des.costDiamond = common.param1;
					des.leftTime = common.param2;
					DataMessageBoard.instance.MessageBoardDes = des;
					//填充免费刷新数据
					SetData();
				}
			});
		}
		_scrollRect.PageDownFunc = () =>
		{
			_pagePosition = -1;
		};
		_scrollRect.PageUpFunc = () =>
		{
			_pagePosition = 1;
		};
	}

	protected override void onShow()
	{
		base.onShow();
		DataMessageBoard.instance.IsOpenMsgBoard = true;
		// Clears the message board red dot each time the window is shown.
		ManagerBase<RedDotManager, IRedDotManager>.instance.SendEvent(RedDotType.MessageBoard, false, 0, RedDotGroup.MessageBoard);
	}

	//填充数据
	void SetData()
	{
		_txtCost.text = DataMessageBoard.instance.MessageBoardDes.costDiamond;
		// Puts the remaining free-refresh value into the input placeholder's localized format
		// string.
		_txtInputFieldPlaceholder.text = string.Format(LanguageManager.getValue(180312002), DataMessageBoard.instance.MessageBoardDes.leftTime);
	}

	void OnPressRefresh()
	{
		WaitWindow.instance.show(0, false);
		//上次反馈留言前禁止绑定点击事件
		_btnRrefresh.GetComponent<MonoBehaviour>().enabled = false;
		//重新拉取留言
		MonoManagerBase<MessageBoardManager, IMessageBoardManager>.instance.ReqNewMsgbrdInfo();
	}

	void OnScrollRect()
	{
		if (_pagePosition == -1)
		{
			//BottomPage
			WaitWindow.instance.show(0, false);
			MonoManagerBase<MessageBoardManager, IMessageBoardManager>.instance.ReqNextMsgbrdInfo();//下一页
		}
		else if (_pagePosition == 1)
		{
			//TopPage
			WaitWindow.instance.show(0, false);
			MonoManagerBase<MessageBoardManager, IMessageBoardManager>.instance.ReqPreviousPageMsgbrdInfo();//上一页
		}
	}

	void RefreshPanel(int id, object ob)
	{
		uint minMsgId;
		if (DataMessageBoard.instance.MsgbrdList.Count > 0)
		{
			// Only the first list entry is read. With its id 105 and VisibleMaxMsgId 100 the
			// stored value becomes 105; with id 90 it stays 100.
			minMsgId = (uint)(DataMessageBoard.instance.MsgbrdList[0].id);
			if (minMsgId > DataMessageBoard.instance.VisibleMaxMsgId)
			{
				DataMessageBoard.instance.VisibleMaxMsgId = minMsgId;
			}
		}
		_tableItem.ShowTable(DataMessageBoard.instance.MsgbrdList.ToArray(), false);
		_pagePosition = 0;
		// With MsgIndex below 20, refresh is disabled even if a new-message notify re-enabled it
		// earlier.
		if (DataMessageBoard.instance.MsgIndex < 20)
		{
			//禁止点击刷新按键
			_btnRrefresh.GetComponent<MonoBehaviour>().enabled = false;
		}
		WaitWindow.instance.hide();
	}

	void OnRedDotRefresh(int id, object ob)
	{
		_btnRrefresh.GetComponent<MonoBehaviour>().enabled = true;
	}

	void OnPressSend()
	{
		// Whitespace-only input counts as empty and is ignored with no message.
		string content = _inputContent.text.Trim();
		if (string.IsNullOrEmpty(content))
		{
			return;
		}
		// The limit counts characters after trimming: 20 are sent, 21 show notice 180312004 and
		// send no request.
		if (content.Length > 20)
		{
			//显示提示框
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
			MessageNotify.instance.showNotify(180312004, 0, false, true);
		}
		else
		{
			ReqPublishMsg req = ReqmsgBase.getNewItem<ReqPublishMsg>();
			req.req(content);
		}
	}

	//响应留言发言
	void OnRspPublishMsg(int id, object ob)
	{
		WaitWindow.instance.hide();
		// int.Parse throws if the payload's text is not an integer.
		int state = int.Parse(ob.ToString());
		// sysErr is passed as the fallback result, and any state without its own case ends in the
		// default branch below.
		PublishMsgResult result = GlobalTool.getEnumValue<PublishMsgResult>(state, PublishMsgResult.sysErr);
		switch (result)
		{
			//敏感词
			case PublishMsgResult.sensitive:
				MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
				MessageNotify.instance.showNotify(LanguageManager.getValue(180312003), string.Empty, false, true);
				break;
			//金额不足
			case PublishMsgResult.noEnoughMoney:
				// The short-balance prompt offers Cancel, and Confirm opens the charge guide.
				MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
				MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150242), () =>
				{
					MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoChargeGuide();
				});
				MessageNotify.instance.showNotify(LanguageManager.getValue(150010), string.Empty, false, true);
				break;
			//发布成功
			case PublishMsgResult.succeed:
				// Clears the input only on success, so a rejected message stays editable.
				_inputContent.text = string.Empty;
				MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
				MessageNotify.instance.showNotify(LanguageManager.getValue(160014), string.Empty, false, true);
				// Requests the list again so the new message appears, which also disables refresh.
				OnPressRefresh();
				break;
			//系统错误
			case PublishMsgResult.sysErr:
			default:
				MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
				MessageNotify.instance.showNotify(LanguageManager.getValue(171130002), string.Empty, false, true);
				break;
		}
	}

	protected override void OnDestroy()
	{
		// Clears the open flag set in onShow before the base teardown runs.
		DataMessageBoard.instance.IsOpenMsgBoard = false;
		base.OnDestroy();
	}
}
