/*
 * Sends a list of FriendInfo records as a uint count followed by five fields for each entry, and
 * rebuilds the list from that layout.
 */
using UnityEngine;
using System.Collections.Generic;

namespace FishStructs
{
	public class DeleteFriendRespone : MsgHead {
		public List<FriendInfo> friend_list = new List<FriendInfo>();


        public override void packData(ByteArray ba) {
			packHeader(ba );
			// The count goes first so the reader knows how many entries follow; for two friends
			// this writes 2 and then ten field values.
			var l = (uint)(friend_list.Count);
			ba.write(l);
			foreach(var f in friend_list) {
				ba.write(f.f_type);
				ba.write(f.f_uin);
				ba.write(f.f_name);
				ba.write(f.today_gift);
				ba.write(f.f_icon);
			}
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			uint j=0;
			uint l=0;
			FriendInfo f;
			ba.read(ref l );
			for ( j = 0; j < l; j ++ ) {
				// Each entry gets a fresh FriendInfo, and its fields are read in the exact order
				// packData writes them.
				f = new FriendInfo();
				ba.read(ref f.f_type );
				ba.read(ref f.f_uin );
				ba.read(ref f.f_name );
				ba.read(ref f.today_gift );
				ba.read(ref f.f_icon );
				friend_list.Add(f );
			}


		}
	}
}
