/*
 * Message classes that turn themselves into bytes in a ByteArray and back, mostly in
 * request/response pairs. Every packData writes the inherited header, then the class's fields in a
 * fixed order, then a tail. Every getData reads the header and then the same fields in the same
 * order, and reads no tail. A list goes on the wire as a uint count followed by each element's
 * fields written inline. Reader and writer agree only on field order, so a write added, removed or
 * moved in one method needs the same change in the other method.
 */
using UnityEngine;
using System.Collections.Generic;

namespace FishStructs
{
    //查询字典(绑定)UI更新
    public class protoQueryDictUiRequest : MsgHead
    {
    	public string deviceId; 
    	public uint source; 
    	public string channel; 
    	public uint version; 
    	/// <summary>
    	/// The order here sets the layout: deviceId, source, channel, version. getData below must
    	/// read the fields in exactly this order.
    	/// </summary>
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(deviceId);
    		ba.write(source);
    		ba.write(channel);
    		ba.write(version);
    		packTail(ba);
    	}
    	/// <summary>
    	/// Reads the header, then the fields in the order packData wrote them. Nothing here reads
    	/// the tail that packData appends.
    	/// </summary>
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref deviceId);
    		ba.read(ref source);
    		ba.read(ref channel);
    		ba.read(ref version);
    	}
    }
    
    //查询字典(绑定)UI更新
    public class protoQueryDictUiRespone : MsgHead
    {
    	public uint id; 
    	public string name; 
    	public string url; 
    	/// <summary>
    	/// The reserve fields are written and read like any other field, so they keep their place
    	/// in the layout even when they carry nothing.
    	/// </summary>
    	public uint reserve1; 
    	public string reserve2; 
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(id);
    		ba.write(name);
    		ba.write(url);
    		ba.write(reserve1);
    		ba.write(reserve2);
    		packTail(ba);
    	}
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref id);
    		ba.read(ref name);
    		ba.read(ref url);
    		ba.read(ref reserve1);
    		ba.read(ref reserve2);
    	}
    }
    
    //批量查询字典(更新,绑定,广告)
    public class protoQueryDictUpdateCommonRequest : MsgHead
    {
    	/// <summary>
    	/// Only this class in the group sets protocol_id in its constructor, so a new instance
    	/// already carries the PROTO_REQ_QUERY_DICT_UPDATE_COMMON type.
    	/// </summary>
    	public protoQueryDictUpdateCommonRequest() { protocol_id = (uint)MsgType.PROTO_REQ_QUERY_DICT_UPDATE_COMMON; }
    	public uint type; 
    	public uint language; 
    	public uint source; 
    	public string channel; 
    	public uint version; 
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(type);
    		ba.write(language);
    		ba.write(source);
    		ba.write(channel);
    		ba.write(version);
    		packTail(ba);
    	}
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref type);
    		ba.read(ref language);
    		ba.read(ref source);
    		ba.read(ref channel);
    		ba.read(ref version);
    	}
    }
    
    //批量查询字典(更新,绑定,广告)
    public class protoQueryDictUpdateCommonResponse : MsgHead
    {
    	public protoQueryDictUpdateCommonResponse() { }
    	/// <summary>
    	/// Decodes during construction. Field initializers run before this constructor body, so the
    	/// three lists already exist when getData adds to them.
    	/// </summary>
    	public protoQueryDictUpdateCommonResponse(byte[] data) { getData(new ByteArray(data)); }

    	/// <summary>
    	/// The three lists go on the wire in this fixed order: rules, UI entries, ads. An empty
    	/// list still writes its zero count.
    	/// </summary>
    	public List<DictRuleInfo> vecDictRuleInfo = new List<DictRuleInfo>();
    	public List<DictUiInfo> vecDictUiInfo = new List<DictUiInfo>();
    	public List<DictADInfo> vecDictADInfo = new List<DictADInfo>();
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		// Each list is prefixed by its element count as a uint. For example, two rule entries
    		// write the count 2 and then 14 field writes, seven for each DictRuleInfo.
    		uint uiVecDictRuleInfoSize = (uint)vecDictRuleInfo.Count;
    		ba.write(uiVecDictRuleInfoSize);
    		foreach( DictRuleInfo val_0 in vecDictRuleInfo)
    		{
    			ba.write(val_0.type);
    			ba.write(val_0.id);
    			ba.write(val_0.name);
    			ba.write(val_0.language);
    			ba.write(val_0.url);
    			ba.write(val_0.reserve1);
    			ba.write(val_0.reserve2);
    		}
    		// This count comes right after the last rule entry's reserve2, so the reader finds it
    		// only if it consumed exactly seven fields per rule.
    		uint uiVecDictUiInfoSize = (uint)vecDictUiInfo.Count;
    		ba.write(uiVecDictUiInfoSize);
    		foreach( DictUiInfo val_1 in vecDictUiInfo)
    		{
    			ba.write(val_1.id);
    			ba.write(val_1.name);
    			ba.write(val_1.url);
    			ba.write(val_1.reserve1);
    			ba.write(val_1.reserve2);
    		}
    		uint uiVecDictADInfoSize = (uint)vecDictADInfo.Count;
    		ba.write(uiVecDictADInfoSize);
    		foreach( DictADInfo val_2 in vecDictADInfo)
    		{
    			ba.write(val_2.icon);
    			ba.write(val_2.action);
    			ba.write(val_2.content);
    		}
    		packTail(ba);
    	}
    	/// <summary>
    	/// Appends to the lists instead of replacing them. On an instance that already holds
    	/// entries, the old entries stay in front of the newly decoded ones.
    	/// </summary>
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		uint uiVecDictRuleInfoSize = 0;
    		ba.read(ref uiVecDictRuleInfoSize);
    		DictRuleInfo _vecDictRuleInfo;
    		// The loop runs as many times as the count read just before it says. A count of 0 adds
    		// nothing and goes straight on to the next list's count.
    		for(uint i=0;i<uiVecDictRuleInfoSize; ++i)
    		{
    			// Each iteration makes a new DictRuleInfo, reads its seven fields into it by ref,
    			// and then adds it to the list.
    			_vecDictRuleInfo = new DictRuleInfo();
    			ba.read(ref _vecDictRuleInfo.type);
    			ba.read(ref _vecDictRuleInfo.id);
    			ba.read(ref _vecDictRuleInfo.name);
    			ba.read(ref _vecDictRuleInfo.language);
    			ba.read(ref _vecDictRuleInfo.url);
    			ba.read(ref _vecDictRuleInfo.reserve1);
    			ba.read(ref _vecDictRuleInfo.reserve2);
    			vecDictRuleInfo.Add( _vecDictRuleInfo );
    		}
    		uint uiVecDictUiInfoSize = 0;
    		ba.read(ref uiVecDictUiInfoSize);
    		DictUiInfo _vecDictUiInfo;
    		for(uint i=0;i<uiVecDictUiInfoSize; ++i)
    		{
    			_vecDictUiInfo = new DictUiInfo();
    			ba.read(ref _vecDictUiInfo.id);
    			ba.read(ref _vecDictUiInfo.name);
    			ba.read(ref _vecDictUiInfo.url);
    			ba.read(ref _vecDictUiInfo.reserve1);
    			ba.read(ref _vecDictUiInfo.reserve2);
    			vecDictUiInfo.Add( _vecDictUiInfo );
    		}
    		uint uiVecDictADInfoSize = 0;
    		ba.read(ref uiVecDictADInfoSize);
    		DictADInfo _vecDictADInfo;
    		// The ad entries are read last, three fields each (icon, action, content), matching
    		// the last loop in packData.
    		for(uint i=0;i<uiVecDictADInfoSize; ++i)
    		{
    			_vecDictADInfo = new DictADInfo();
    			ba.read(ref _vecDictADInfo.icon);
    			ba.read(ref _vecDictADInfo.action);
    			ba.read(ref _vecDictADInfo.content);
    			vecDictADInfo.Add( _vecDictADInfo );
    		}
    	}
    }
    
    //领取礼包sdk 请求
    public class protoQueryGiftRequest : MsgHead
    {
    	public string key; 
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(key);
    		packTail(ba);
    	}
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref key);
    	}
    }
    
    //领取礼包sdk 响应
    public class protoQueryGiftRespone : MsgHead
    {
    	/// <summary>
    	/// status is written before the reward count, so a reader must take it first, even when the
    	/// list is empty.
    	/// </summary>
    	public int status; 
    	public List<RewardInfo> rewardList = new List<RewardInfo>();
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(status);
    		uint uiRewardListSize = (uint)rewardList.Count;
    		ba.write(uiRewardListSize);
    		foreach( RewardInfo val_0 in rewardList)
    		{
    			ba.write(val_0.itemType);
    			ba.write(val_0.itemId);
    			ba.write(val_0.quantity);
    			ba.write(val_0.extra);
    		}
    		packTail(ba);
    	}
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref status);
    		uint uiRewardListSize = 0;
    		ba.read(ref uiRewardListSize);
    		RewardInfo _rewardList;
    		// Each reward needs four reads: itemType, itemId, quantity, extra. With a count of 3,
    		// twelve field reads follow the count.
    		for(uint i=0;i<uiRewardListSize; ++i)
    		{
    			_rewardList = new RewardInfo();
    			ba.read(ref _rewardList.itemType);
    			ba.read(ref _rewardList.itemId);
    			ba.read(ref _rewardList.quantity);
    			ba.read(ref _rewardList.extra);
    			rewardList.Add( _rewardList );
    		}
    	}
    }
    
    //查询是否可领取桌面好礼
    public class protoQueryH5AddDesktopRequest : MsgHead
    {
    	public uint uin; 
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(uin);
    		packTail(ba);
    	}
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref uin);
    	}
    }
    //查询是否可领取桌面好礼
    public class protoQueryH5AddDesktopResponse : MsgHead
    {
    	/// <summary>
    	/// result is a signed int, so the int overloads of write and read handle it, while the
    	/// paired request uses a uint.
    	/// </summary>
    	public int result; 
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(result);
    		packTail(ba);
    	}
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref result);
    	}
    }
    //查询收藏分享手Q大厅
    public class protoQueryH5ShareRequest : MsgHead
    {
    	public uint uin; 
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(uin);
    		packTail(ba);
    	}
    	/// <summary>
    	/// Same layout as the add-desktop request: header, then uin, then tail on write, with no
    	/// tail read here.
    	/// </summary>
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref uin);
    	}
    }
    
    //查询收藏分享手Q大厅
    public class protoQueryH5ShareResponse : MsgHead
    {
    	public int result; 
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(result);
    		packTail(ba);
    	}
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref result);
    	}
    }
    
    //查询账号信息
    public class protoQueryIdInfoRequest : MsgHead
    {
    	/// <summary>
    	/// The body holds only uin, written between header and tail. This matches the single-uin
    	/// layout of the add-desktop and share requests.
    	/// </summary>
    	public uint uin; 
    	public override void packData(ByteArray ba)
    	{
    		packHeader(ba);
    		ba.write(uin);
    		packTail(ba);
    	}
    	public override void getData(ByteArray ba)
    	{
    		getHeader(ba);
    		ba.read(ref uin);
    	}
    }
}
