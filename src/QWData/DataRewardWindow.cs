/*
 * Declares an empty reward-window data module and a reward item's type, count and image URL.
 */
using ValbeRo;
using System;

namespace QWData
{
    public class DataRewardWindow : DataModule<DataRewardWindow>
    {
    }

    public class RewardItemData
    {
        public ITEM_TYPE Type;
        public uint Number;
        public string pngUrl;
    }
}
