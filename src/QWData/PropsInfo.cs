/*
 * BackpackInfo is a plain record of one owned item. PropsInfo describes a prop type with its
 * prices, currencies, lifetime and held count. Setting PropsCount to a different value sends
 * recvBackpackModelChange with propsType, so listeners only hear about real changes. Compound
 * requirements are looked up in DataProps on first read and then cached.
 */
using ValbeRo;

namespace QWData
{
    public class BackpackInfo
    {
        public uint itemId;//防拆物品id
        public uint itemTypeId;//模板id
        public uint itemNum;
        public ItemClass itemClass;
        public string itemUrl;
        public string itemName;
    }

    public class PropsInfo
    {
        public string propsName;
        private uint _propsCount;
        public uint buyPropsPrice; //buyCurrencyType为0时，购买道具消耗q点，为1时消耗钱币
        public uint buyCurrencyType;  //购买物品消耗的货币类型
        public uint sellPropsPrice; //buyCurrencyType为0时，出售道具消耗q点，为1时消耗钱币
        public uint sellCurrencyType;  //出售物品返回的货币类型
        public uint giveMinCount;       //若玩家需要knb购买该种道具，当knb不够时扣除该道具 为0时不显示
        public string propsIcon;        //道具图片
        public uint lifeCycle;          //若道具的使用周期为0表示永久使用，>0表示使用的天数
        public string desc;
        public PropsType propsType;
        private ItemCompoundNeedInfo _compoundNeedInfo;

        public uint PropsCount
        {
            set
            {
                // Assigning the same value sends no event: going from 3 to 3 is silent, while
                // going from 3 to 4 sends one event.
                if (_propsCount != value)
                {
                    _propsCount = value;
                    EventSystem.sendEvent(Event_UI.recvBackpackModelChange, propsType);
                }
            }
            get { return _propsCount; }
        }

        public ItemCompoundNeedInfo CompoundNeedInfo
        {
            get
            {
                // A null lookup result is not cached, so the next read asks DataProps again.
                if (_compoundNeedInfo == null)
                    _compoundNeedInfo = DataModule<DataProps>.instance.GetItemCompoundNeedInfo(propsType);

                return _compoundNeedInfo;
            }
        }

        public void ResetData()
        {
            // The reset goes through the property, so a nonzero count sends the change event. The
            // currency types and other fields are left as they are.
            PropsCount = 0;
            buyPropsPrice = 0;
            sellPropsPrice = 0;
        }

        //是否可以赠送
        public bool CanGive()
        {
            // A giveMinCount of 0 marks the prop as not giftable, and any other value allows
            // giving.
            return giveMinCount != 0;
        }
    }
}
