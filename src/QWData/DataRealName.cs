/*
 * Holds the player's real-name record and decides whether the related UI shows. addData creates
 * the record on first use, overwrites its fields, derives ShowIdentificationBtn and raises
 * OnIdentificationStatusChange. isShow is true only when both the local flag from setRealNameFlag
 * is set and the REAL_NAME server switch equals 1.
 */
using ValbeRo;
using UnityEngine;

namespace QWData
{
	public class RealNameData
	{
		public string strUserName;//用户名
		public string strIdentityCard;//身份证
		public RealNameStatus status;//实名认证状态
	};
	
	public class DataRealName : DataModule<DataRealName>
	{
		private RealNameData realNameData;
		private bool _isShow;
		public bool ShowIdentificationBtn;

		public bool isShow
		{
			get
			{
				return _isShow && DataModule<DataSwitch>.instance.getValue(SwitchDefine.REAL_NAME) == 1;
			}
		}
		
		public override void init()
		{
			base.init();
		}
		public override void clear()
		{
			base.clear();
		}
		public override void onLogin()
		{
			base.onLogin();
		}
		public override void onLogout()
		{
			base.onLogout();
		}
		public void addData(string identityCard, string userName, int verifyStatus = 0)
		{
			if (realNameData == null)
			{
				realNameData = new RealNameData();
			}

			realNameData.strIdentityCard = identityCard;
			realNameData.strUserName = userName;
			realNameData.status = (RealNameStatus)verifyStatus;
			// Any status other than Adult or Nonage keeps the button shown, including integer
			// values with no named member.
			ShowIdentificationBtn = realNameData.status != RealNameStatus.Adult &&
			                        realNameData.status != RealNameStatus.Nonage;
			EventSystem.sendEvent(Event_UI.OnIdentificationStatusChange);
		}

		/// <summary>
		/// Returns null until addData has run at least once.
		/// </summary>
		public RealNameData getData()
		{
			return realNameData;
		}

		public void setRealNameFlag(bool isShow)
		{
			_isShow = isShow;
		}
	}
}
