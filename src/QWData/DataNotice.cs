/*
 * Shared store of notices, filled by the notice reply handler and read by the notice windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QWData
{
    public class DataNotice:DataModule<DataNotice>
    {
        List<NoticeItem> _itemList = new List<NoticeItem>();

        public void add(NoticeItem item)
        {
            if (item == null)
                return;

            _itemList.Add(item);
        }

        public override void clear()
        {
            _itemList.Clear();
        }

        public int getCount()
        {
            return _itemList.Count;
        }

        public NoticeItem[] getDataList()
        {
            // Returns a copy, so callers can iterate over it while the list is cleared or
            // refilled.
            return _itemList.ToArray();
        }

        public void Sort()
        {
            _itemList.Sort(compFunc);
        }

        /// <summary>
        /// Orders notices by higher level first, and within equal levels puts the later getTime
        /// first. For example, level 2 comes before level 1, and within one level the newer notice
        /// leads.
        /// </summary>
        private static int compFunc(Object item1, Object item2)
        {
            if (((NoticeItem)item1).level > ((NoticeItem)item2).level)
            {
                return -1;
            }
            else if (((NoticeItem)item1).level == ((NoticeItem)item2).level)
            {
                return DateTime.Compare(((NoticeItem)item1).getTime(), ((NoticeItem)item2).getTime()) * -1;
            }
            else
            {
                return 1;
            }
        }
    }
}
