/*
 * Parses a gift string of entries separated by ';' into GiftExtraInfo records. Each entry is
 * "type:num" or "type:itemTypeID|num". For example, "5:1001|3;1:50" gives item 1001 with num 3,
 * and 50 diamonds. Entries that cannot be parsed this way are skipped, and non-numeric parts
 * throw.
 */
using System;
using System.Collections.Generic;
using LanvoVex;


namespace QWData
{
    public class GiftExtraInfo
    {
        public int num;
        public int type;
        public int itemTypeID;

        /// <summary>
        /// Values of type: 1 diamond, 2 coin, 3 ticket, 5 the item named by itemTypeID.
        /// </summary>
        public static class GiftType
        {
            public const int Diamond = 1;
            public const int Coin = 2;
            public const int Ticket = 3;
            public const int Item = 5;
        }

        static GiftExtraInfo CreateGiftExtraInfo(object gift)
        {
            GiftExtraInfo info = new GiftExtraInfo();
            String param1 = (String)gift;
            String[] param2 = param1.Split(':');
            // An entry with no ':' returns null, including the empty piece left by a trailing ';'.
            // Parts after a second ':' are ignored.
            if (param2.Length > 1)
            {
                info.type = int.Parse(param2[0]);
                if (param2[1].Contains("|"))
                {
                    String[] param3 = param2[1].Split('|');
                    if (param3.Length > 1)
                    {
                        // The order is reversed from the text: the number after '|' is the count,
                        // and the one before it is the item type id.
                        info.num = int.Parse(param3[1]);
                        info.itemTypeID = int.Parse(param3[0]);
                    }
                }
                else
                {
                    info.num = int.Parse(param2[1]);
                }
            }
            else
            {
                return null;
            }
            return info;
        }

        public static List<GiftExtraInfo> AnalyticGiftExtraInfoList(string giftExtra)
        {
            // Each piece goes through int.Parse, so a non-numeric part throws FormatException out
            // of this call and no partial list is returned.
            var split = giftExtra.Split(';');
            List<GiftExtraInfo> list = new List<GiftExtraInfo>();
            foreach (var giftExtraTemp in split)
            {
                GiftExtraInfo giftExtraInfo = CreateGiftExtraInfo(giftExtraTemp);
                if (giftExtraInfo != null) list.Add(giftExtraInfo);
            }
            return list;
        }
    }
}
