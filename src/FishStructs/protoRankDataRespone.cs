/*
 * Sends two rank lists as one message, one ranked by coin and one by ticket. packData writes the
 * header, then for each list a uint count followed by each entry's uin, rank, nick, score and
 * begin_time, and ends with the tail. getData reads the header and walks the same layout, so both
 * methods must keep the same list order and field order.
 */
using System.Collections.Generic;

namespace FishStructs {
	// [SESSION] 排行榜数据通知
    public class protoRankDataRespone : MsgHead {
		public List<RankInfo> vecRankCoin = new List<RankInfo>();
        public List<RankInfo> vecRankTicket = new List<RankInfo>();

        override public void packData( ByteArray ba)
        {
            uint vecRankCoinSize, vecRankTicketSize;
            packHeader( ba );

            // For example, two coin entries give a count of 2 followed by ten field values, and an
            // empty ticket list then adds only a count of 0.
            vecRankCoinSize = (uint)vecRankCoin.Count;
            ba.write(vecRankCoinSize);
            foreach ( RankInfo vecRankCoinItem in vecRankCoin)
            {
				ba.write(vecRankCoinItem.uin);
				ba.write(vecRankCoinItem.rank);
				ba.write(vecRankCoinItem.nick);
				ba.write(vecRankCoinItem.score);
				ba.write(vecRankCoinItem.begin_time);
            }
            vecRankTicketSize = (uint)vecRankTicket.Count;
            ba.write(vecRankTicketSize);
            foreach ( RankInfo vecRankTicketItem in vecRankTicket)
            {
				ba.write(vecRankTicketItem.uin);
				ba.write(vecRankTicketItem.rank);
				ba.write(vecRankTicketItem.nick);
				ba.write(vecRankTicketItem.score);
				ba.write(vecRankTicketItem.begin_time);
            }
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
            uint vecRankCoinSize = 0, vecRankTicketSize = 0;
            uint _i;
			getHeader( ba );
			ba.read(ref vecRankCoinSize);
            RankInfo vecRankCoinTemp;
            // Each entry is a new RankInfo filled one field at a time and then appended, so both
            // lists should be empty before decoding.
            for (_i = 0; _i < vecRankCoinSize; ++_i)
        {
            vecRankCoinTemp = new RankInfo();
            ba.read(ref vecRankCoinTemp.uin);
            ba.read(ref vecRankCoinTemp.rank);
            ba.read(ref vecRankCoinTemp.nick);
            ba.read(ref vecRankCoinTemp.score);
            ba.read(ref vecRankCoinTemp.begin_time);
                        vecRankCoin.Add(vecRankCoinTemp);
        }
			ba.read(ref vecRankTicketSize);
            RankInfo vecRankTicketTemp;
            for (_i = 0; _i < vecRankTicketSize; ++_i)
        {
            vecRankTicketTemp = new RankInfo();
            ba.read(ref vecRankTicketTemp.uin);
            ba.read(ref vecRankTicketTemp.rank);
            ba.read(ref vecRankTicketTemp.nick);
            ba.read(ref vecRankTicketTemp.score);
            ba.read(ref vecRankTicketTemp.begin_time);
                        vecRankTicket.Add(vecRankTicketTemp);
        }
        }
    }
}
