using UnityEngine;
using System.Collections.Generic; 

namespace FishStructs
{
    /// <summary>
    /// Reply listing recharge offers of one item type; packData and getData must keep the same
    /// field order, since the buffer carries no field tags.
    /// </summary>
    public class protoQueryRechargeItemResponse : MsgHead
    {
	    public uint      item_type;  //物品类型，0表示第一次充值,1表示vip充值,2表示炮台,3表示金币
	    public List<RECHARGE_ITEM> recharge_item = new List<RECHARGE_ITEM>();

	    public override void packData(ByteArray ba)
	    {
		    packHeader(ba);
		    ba.write(item_type);		//write int    protocal=value
		    // The element count goes first so the reader knows how many entries follow; an empty
		    // list writes just a zero count.
		    uint recharge_itemCount = (uint)recharge_item.Count;
		    ba.write(recharge_itemCount); //write int recharge_item.count
		    // Each entry is written field by field in this fixed order; reordering here without
		    // changing getData shifts every later field.
		    foreach(RECHARGE_ITEM value in recharge_item) {
                ba.write(value.recharge_id);		//write int       
                ba.write(value.name);		//write string       
                ba.write(value.name_key);		//write uint       
                ba.write(value.pos);		//write int       
                ba.write(value.icon);		//write string       
                ba.write(value.type);		//write int       
                ba.write(value.label);		//write string       
                ba.write(value.rmb);		//write int       
                ba.write(value.money);		//write int       
                ba.write(value.gift_daily);		//write uint       
                ba.write(value.gift_extra);		//write int       
                ba.write(value.vip);		//write int       
                ba.write(value.discount);		//write int       
                ba.write(value.num);		//write int       
		    }

		    // The trailer is written only after the body, so it follows every field written above.
		    packTail(ba);//write protocal and validdata length 
	    }

	    public override void getData(ByteArray ba) {
		    getHeader(ba);
		    ba.read(ref item_type);		//read int 
            {//read messageclass recharge_item
			    RECHARGE_ITEM new_item;
			    uint recharge_itemCount = 0;
                ba.read(ref recharge_itemCount); 
                // The loop trusts the count from the buffer; recharge_item is appended to, not
                // cleared, so reading into a used instance keeps old entries.
                for (uint c = 0; c < recharge_itemCount; c++) {
				    new_item = new RECHARGE_ITEM();			
				    ba.read(ref new_item.recharge_id);		//read int      
				    ba.read(ref new_item.name);		//read string      
				    ba.read(ref new_item.name_key);		//read uint      
				    ba.read(ref new_item.pos);		//read int   
				    ba.read(ref new_item.icon);		//read string      
				    ba.read(ref new_item.type);		//read int      
				    ba.read(ref new_item.label);		//read string      
				    ba.read(ref new_item.rmb);		//read int      
				    ba.read(ref new_item.money);		//read int      
				    ba.read(ref new_item.gift_daily);		//read uint      
				    ba.read(ref new_item.gift_extra);		//read int      
				    ba.read(ref new_item.vip);		//read int      
				    ba.read(ref new_item.discount);		//read int      
				    ba.read(ref new_item.num);		//read int      
				    recharge_item.Add(new_item);
                }
            }
	    }
    }
}
