/*
 * Exchanges a CD key for rewards. ReqExchanege sends the key string through a pooled request
 * message. RecvExchange takes the reply as CdKeyRewardInfo and shows a notification built from a
 * localized template.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using System.Runtime.CompilerServices;
using UnityEngine.EventSystems;
using QWData;


public class CdKeyRewardInfo
{
	public int	code;
	public uint coin;
	public uint diamond;
	public uint ticket;
}

public class GiftKeyManager : ManagerBase<GiftKeyManager, IGiftKeyManager>, IGiftKeyManager
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public GiftKeyManager()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ReqExchanege(string value)
	{
        ValbeRo.ReqmsgBase.getNewItem<DaldaDor.ReqCdKeyExchange>().req(value);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RecvExchange(CdKeyRewardInfo info)
	{
		if(info.IsNullOrDestroyed())
        {
			return;
        }

		// The template receives coin, diamond and ticket in that order; code is not read here.
		MessageNotify.instance.showMessageNotify(string.Format(LanguageManager.getValue(171026010), info.coin, info.diamond, info.ticket), null);
	}
}
