/*
 * Serializes and parses a list of treasure chest title entries: packData writes the header, a uint
 * count, then each entry's lottery_id, is_default and title, then the tail, and getData reads them
 * back in that same order, so both methods must change together.
 */
using UnityEngine;
using System.Collections.Generic; 

namespace FishStructs
{
    public class protoQueryTreasureChestTitleRespone : MsgHead
    {
	    public protoQueryTreasureChestTitleRespone() { }
	    /// <summary>
	    /// Parses the given bytes at once through getData.
	    /// </summary>
	    public protoQueryTreasureChestTitleRespone(byte[] data) { getData(new ByteArray(data)); }

	    public List<TreasureChestTitleInfo> title_list = new List<TreasureChestTitleInfo>(); 

	    public override void packData(ByteArray ba) {
            packHeader(ba);
		    uint title_listCount = (uint)title_list.Count;
		    ba.write(title_listCount); //write int title_list.count
		    foreach(TreasureChestTitleInfo value in title_list) {
                ba.write(value.lottery_id);		//write int       
                ba.write(value.is_default);		//write int       
                ba.write(value.title);		//write int       
		    }

		    packTail(ba);//write protocal and validdata length 
	    }

	    public override void getData(ByteArray ba) {
		    getHeader(ba);
            {//read messageclass title_list
			    TreasureChestTitleInfo new_item;
			    uint title_listCount = 0;
                ba.read(ref title_listCount); 
                // Entries are appended to title_list without clearing it first, and a count of
                // zero leaves the list unchanged.
                for (uint c = 0; c < title_listCount; c++) {
				    new_item = new TreasureChestTitleInfo();			
				    ba.read(ref new_item.lottery_id);		//read int   
				    ba.read(ref new_item.is_default);		//read int   
				    ba.read(ref new_item.title);		//read int   
				    title_list.Add(new_item);
                }
            }
	    }
    }
}
