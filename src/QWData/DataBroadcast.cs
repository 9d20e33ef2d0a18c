/*
 * Queues broadcast texts for caught fish, mall and VIP catches, and picks the next text to
 * display. Each add is dropped if the text is empty or, for mall and VIP, if its switch flag is
 * off. getData serves VIP and mall requests from their own lists. Every fourth general request
 * returns a health message, and the others give unread mall texts first, then catch-fish texts
 * with history. Login and logout both empty the lists through clear.
 */
using System.Collections.Generic;
using ValbeRo;

namespace QWData
{
    public class DataBroadcast : DataModule<DataBroadcast>
    {
        private DataBroadcastList _catchFish = new DataBroadcastList();
        private DataBroadcastList _mall = new DataBroadcastList();
        private DataBroadcastList _vipCatch = new DataBroadcastList();

        /// <summary>
        /// Counts general getData calls so that one in four can return a health message.
        /// </summary>
        private int count;

        private List<string> _healthMsg = new List<string>();

        public override void init()
        {
            base.init();

            // Up to 10 unread catch-fish texts are kept before the oldest spill into a 10-entry
            // history.
            _catchFish.init(10, 10);
            // With a cache of 0 the unread mall queue is never trimmed, and 5 texts are kept in
            // history.
            _mall.init(0, 5);

            _healthMsg.Clear();
        }

        public override void clear()
        {
            base.clear();

            _catchFish.clear();
            _mall.clear();
            _healthMsg.Clear();
        }

        public override void onLogin()
        {
            base.onLogin();

            clear();
        }

        public override void onLogout()
        {
            base.onLogout();

            clear();
        }

        public void addCatchFish(string fish)
        {
            if (StringTools.IsNullOrEmpty(fish))
                return;

            _catchFish.addNewItem(fish);
        }

        public void addMall(string mall)
        {
            if (StringTools.IsNullOrEmpty(mall))
                return;

            if (!DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.EXCHANGE_BUTTON, false))
                return;

            _mall.addNewItem(mall);
        }

        public void addVipFish(string fish)
        {
            if (SystemObjectEx.IsNullOrDestroyed(_vipCatch))
                return;
            if (!DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.VIPTABLEROOM, false))
                return;

            _vipCatch.addNewItem(fish);
        }

        public string getData(BroadcastType dataType, bool includeHistory = false)
        {
            if (dataType == BroadcastType.VipFish)
            {
                return _vipCatch.getData(includeHistory);
            }
            if (dataType == BroadcastType.Mall)
            {
                return _mall.getData(includeHistory);
            }

            ++count;
            // Trace from 0: calls one to three return mall or fish texts, and the fourth sets
            // count to 0 and returns a health message.
            if (count > 3)
            {
                count = 0;
                return GetHealthMsg();
            }

            // Only unread mall texts are taken here, so mall history is never repeated in the
            // general stream.
            string rlt = getData(BroadcastType.Mall, false);
            if (!StringTools.IsNullOrEmpty(rlt))
                return rlt;

            // Using history keeps catch-fish texts cycling after the unread ones are used up, and
            // the result is null only when both lists are empty.
            return _catchFish.getData(true);
        }

        private string GetHealthMsg()
        {
            if (_healthMsg.Count < 2)
            {
                // Refills the list with the two localized texts whenever it has fewer than two.
                _healthMsg.Clear();
                _healthMsg.Add(LanguageManager.getValue(180409035));
                _healthMsg.Add(LanguageManager.getValue(180409036));
            }
            System.Random random = new System.Random();  
            // Next(0, 2) yields 0 or 1, so one of the two texts is picked at random.
            return _healthMsg[random.Next(0, 2)];
        }
    }
}
