/*
 * Keeps two FIFO queues of texts, one unread and one of history. Reading an unread text moves it
 * to history. Reading from history puts the text back at the end, so repeated reads cycle through
 * the history. The cache and history limits set by init bound both queues.
 */
using System.Collections.Generic;

namespace QWData
{
    public class DataBroadcastList 
    {
        private Queue<string> _newList = new Queue<string>();
        private Queue<string> _historyList = new Queue<string>();

        private int _historyCount;
        private int _cacheCount;

       
        public void init(int cacheCount, int historyCount)
        {
            _cacheCount = cacheCount;
            _historyCount = historyCount;
        }

        public void addNewItem(string item)
        {
            if (null != item)
                _newList.Enqueue(item);

            // A cache count of zero or less turns off trimming, so unread texts pile up until they
            // are read.
            if (_cacheCount <= 0)
                return;

            // With a cache of 10, the 11th unread text pushes the oldest one into history without
            // it ever being read.
            if (_newList.Count > _cacheCount)
            {
                addHistory(_newList.Dequeue());
            }
        }

        public string getData(bool includeHistory)
        {
            if (_newList.Count > 0)
            {
                string rlt = _newList.Dequeue();

                addHistory(rlt);
                return rlt;
            }

            if (includeHistory)
            {
                if (_historyList.Count > 0)
                {
                    string rlt = _historyList.Dequeue();

                    // Re-queuing the text at the end makes later calls rotate through the history
                    // in order.
                    addHistory(rlt);
                    return rlt;
                }
            }

            return null;
        }


        /// <summary>
        /// 加入历史消息队列
        /// </summary>
        /// <param name="item"></param>
        private void addHistory(string item)
        {
            if (null == item)
                return;

            // The Count > 0 test keeps one entry even when the limit is 0: an empty queue takes
            // the item, and after that each add drops one and adds one.
            if (_historyList.Count > 0 && _historyList.Count >= _historyCount)
                _historyList.Dequeue();

            _historyList.Enqueue(item);
        }

        public void clear()
        {
            _historyList.Clear();
            _newList.Clear();
        }
    }
}
