/*
 * Keeps red-dot state per group and pushes it to UI receivers keyed by an integer type. Server
 * entries arrive through RecvRedDotInfo, and local senders go through SendEvent. Both store the
 * state with setData into a per-group RedDotGroupInfo and usually then notify the receivers listed
 * under that type with sendData. Receivers are RedDotRecver components registered by CreateRecver,
 * and each also pulls the stored state in Start, so a dot created after its data arrived still
 * shows. clear empties both tables on logout.
 */
using FishStructs;
using DaldaDor;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace ValbeRo
{
    /// <summary>
    /// 红点管理类
    /// </summary>
    public class RedDotManager : ManagerBase<RedDotManager, IRedDotManager>, IRedDotManager
    {
        /// <summary>
        /// 存储比较正式能用的红点类型开关
        /// </summary>
        Dictionary<RedDotType, SwitchDefine> redDotSwtich = new Dictionary<RedDotType, SwitchDefine>();
        /// <summary>
        /// Returns None for a type with no entry, instead of throwing as the indexer would.
        /// </summary>
        public SwitchDefine GetReddotSwitch(RedDotType type)
        {
            if (redDotSwtich.ContainsKey(type))
                return redDotSwtich[type];
            return SwitchDefine.None;
        }
        /// <summary>
        /// 接受红点消息的类 
        /// IRedDotReceiver
        /// </summary>
        private Dictionary<int, List<IRedDotRecver>> _recverDict = new Dictionary<int, List<IRedDotRecver>>();
        /// <summary>
        /// Holds one RedDotGroupInfo per group, created on first write by setData; it keeps show
        /// and count per type so receivers created later can read them back.
        /// </summary>
        private Dictionary<RedDotGroup, RedDotGroupInfo> _redDotGroup = new Dictionary<RedDotGroup, RedDotGroupInfo>();
        /// <summary>
        /// Counter for the CreateRecver overloads that take no type; each call takes the next
        /// value, starting from 0.
        /// </summary>
        private int _curIndex;

        /// <summary>
        /// 请求所有红点
        /// </summary>
        public void ReqRedDotInfo()
        {
            ReqmsgBase.getNewItem<ReqRedDotInfo>().Req();
        }
        /// <summary>
        /// 收到服务器单请求红点
        /// </summary>
        /// <param name="info"></param>
        public void RecvRedDotInfo(List<RedPointInfo> info)
        {
            int num = info.Count;
            for (int i = 0; i < num; i++)
            {
                RedPointInfo data = info[i];
                // Both flags mean true only when equal to 1; any other value counts as false.
                bool isClear = (data.clearFlag == 1);
                bool status = (data.status == 1) ? true : false;
                // redPointType chooses the group; entries with types other than 1, 2 and 3 are
                // skipped entirely.
                if (data.redPointType == 3)  //免费金币类型
                {
                    setData((int)data.redPointId, status, 0, isClear, RedDotGroup.FreeCoin);
                    // Every free-coin entry is stored, but only id 102 is broadcast right away;
                    // the other ids can only be read back through GetDataItem.
                    if (data.redPointId == 102)
                    {
                        sendData((int)data.redPointId, status, 0);
                    }
                }
                else if(data.redPointType == 2)
                {
                    setData((int)data.redPointId, status, 0,isClear, RedDotGroup.Activity);
                    sendData((int)data.redPointId, status, 0);
                }
                else if (data.redPointType == 1)
                {
                    // Each mail keeps its own id in the Mail group, but the broadcast always goes
                    // to type 100, so that receiver ends with the status of the last mail in the
                    // list. For example, mail 5 with status 1 followed by mail 6 with status 0
                    // leaves it hidden.
                    setData((int)data.redPointId, status, 0, isClear, RedDotGroup.Mail);
                    sendData(100, status, 0);
                }
            }
        }
        private void SetActivityRedDot()
        {
            if(_redDotGroup.ContainsKey(RedDotGroup.Activity))
            {
                SendEvent(101, _redDotGroup[RedDotGroup.Activity].isShowGroupRedDot(), 0, RedDotGroup.Activity);
            }
        }

        private void SetFreeCoinRedDot()
        {
            if (_redDotGroup.ContainsKey(RedDotGroup.FreeCoin))
            {
                SendEvent(102, _redDotGroup[RedDotGroup.FreeCoin].isShowGroupRedDot(), 0, RedDotGroup.Activity);
            }
        }

        /// <summary>
        /// 请求设置红点状态类型
        /// </summary>
        /// <param name="type">红点类型</param>
        /// <param name="id">功能项类型id</param>
        /// <param name="status">状态：0未完成，1完成</param>
        /// <param name="clearFlag">红点完成状态后后是否清除；0-表示不清除，1-清除</param>
        public void ReqSetRedDotStatus(int type, int id, int status, int clearFlag)
        {
            // type, id, status and clearFlag are passed to the request unchanged; local state is
            // not touched here.
            ReqmsgBase.getNewItem<ReqSetRedDotStatus>().Req(type, id, status, clearFlag);
        }
        public void RecvSetRedDotStatus(int result)
        {
            //不修改本地的值，只负责发消息，由服务器推送对应修改,只用在获取活动领取奖励的时候使用
        }
        public RedDotItem GetDataItem(int type, RedDotGroup group)
        {
            // Returns null when the group has no data yet, which RedDotRecver.Start treats as
            // nothing to show.
            if (_redDotGroup.ContainsKey(group))
                return _redDotGroup[group].GetDataItem(type);
            return null;
        }

        public RedDotItem GetDataItem(RedDotType type, RedDotGroup group)
        {
            return GetDataItem((int)type, group);
        }
        private void setData(int type, bool show, int count, bool clearFlag, RedDotGroup group)
        {
            RedDotGroupInfo groupInfo;
            // Creates the group on first use so that later writes and reads of that group find it.
            if (!_redDotGroup.ContainsKey(group))
            {
                groupInfo = new RedDotGroupInfo();
                _redDotGroup.Add(group, groupInfo);
            }
            _redDotGroup[group].setData(type, show, count, clearFlag);
        }

        /// <summary>
        /// 发送事件
        /// </summary>
        /// <param name="data"></param>
        private void sendData(int type, bool show, int count)
        {
            //发送事件
            if (!_recverDict.ContainsKey(type))
                return;

            List<IRedDotRecver> recverList = _recverDict[type];
            if (recverList != null)
            {
                for (int i = 0; i < recverList.Count; i++)
                {
                    IRedDotRecver recver = recverList[i];
                    // Receivers whose components were destroyed are pruned during the walk; i--
                    // keeps the index on the element that moved into the freed slot. With [A, dead
                    // B, C], B is removed at i = 1, i drops to 0, and the next pass shows C.
                    if (recver.IsNullOrDestroyed())
                    {
                        recverList.Remove(recver);
                        i--;
                        continue;
                    }
                    recver.Show(show, count);
                }
            }
        }

        public void SendEvent(int type, bool show, int count, RedDotGroup group)
        {
            // Local events always store clearFlag as false, unlike server entries, and then notify
            // the receivers of that exact type.
            setData(type, show, count, false, group);
            sendData(type, show, count);
        }
        public void SendEvent(RedDotType type, bool show, int count, RedDotGroup group)
        {
            SendEvent((int)type, show, count, group);
        }
        public IRedDotRecver CreateRecver(RedDotType type, Transform parent, RedDotGroup group)
        {
            return CreateRecver((int)type, parent, Vector2.zero, group);
        }
        public IRedDotRecver CreateRecver(RedDotType type, Transform parent, Vector2 pos, RedDotGroup group)
        {
            return CreateRecver((int)type, parent, pos, group);
        }
        public IRedDotSender CreateSender(RedDotType type)
        {
            return CreateSender((int)type);
        }
        public IRedDotSender CreateSender(int type)
        {
            RedDotSender sender = new RedDotSender(type);
            // The sender keeps a delegate to SendEvent, so sendShow stores and broadcasts under
            // its fixed type in the Default group.
            sender.func += SendEvent;
            return sender;
        }
        public IRedDotRecver CreateRecver(Transform parent)
        {
            // Uses the counter as the type, so no other receiver made through the counter shares
            // this key.
            return CreateRecver(_curIndex++, parent, Vector2.zero);
        }
        public IRedDotRecver CreateRecver(Transform parent, Vector2 pos)
        {
            return CreateRecver(_curIndex++, parent, pos);
        }
        public IRedDotRecver CreateRecver(int type, Transform trans)
        {
            return CreateRecver(type, trans, Vector2.zero);
        }
        public IRedDotRecver CreateRecver(int type, Transform trans, Vector2 pos, RedDotGroup group = RedDotGroup.Default)
        {
            // Returns null for a missing or destroyed transform, so callers must check the result.
            if (trans.IsNullOrDestroyed())
                return null;

            // Reuses an existing component, taking it off the list of its earlier type first, so a
            // second call on one object leaves it listed once, under the new type.
            RedDotRecver recver = trans.gameObject.GetComponent<RedDotRecver>();
            if (recver == null)
            {
                recver = trans.gameObject.AddComponent<RedDotRecver>();
            }
            else if (_recverDict.ContainsKey(recver.dotType))
            {
                _recverDict[recver.dotType].Remove(recver);
            }
            // group is kept only on the component; the dictionary key is the type alone, so
            // receivers of one type in different groups all get the same broadcasts.
            recver.dotType = type;
            recver.pos = pos;
            recver.group = group;
            if (!_recverDict.ContainsKey(type))
            {
                // Creates the list the first time a type gets a receiver.
                _recverDict[type] = new List<IRedDotRecver>();
            }
            _recverDict[type].Add(recver);
            return recver;
        }

        public override void onLogout()
        {
            // Drops every receiver and all stored state before the base logout. The components
            // stay on their objects but are not notified again until CreateRecver registers them
            // anew.
            clear();
            base.onLogout();
        }
        public override void clear()
        {
            _recverDict.Clear();
            _redDotGroup.Clear();
            base.clear();
        }
    }

    /// <summary>
    /// 红点节点类，挂在需要红点的节点上
    /// </summary>
    public class RedDotRecver : QWMonoBehaviour, IRedDotRecver
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int dtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RedDotGroup groupOwner = RedDotGroup.Default;
        /// <summary>
        /// Offset of the dot from the node's top-right corner; it applies only when no RedDotTrans
        /// anchor is found.
        /// </summary>
        public Vector2 pos;
        public int dotType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dtype; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { dtype = value; }
        }

        public RedDotGroup group
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return groupOwner; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { groupOwner = value; } 
        }

        /// <summary>
        /// Prefab path that CreateDot requests from PoolManager.
        /// </summary>
        private static string _prefabPath = "UIItem/RedDot";
        GameObject _redDotObj;
        Text _textNumber;
        RectTransform _rectTrans;
        /// <summary>
        /// 红点节点的transform
        /// </summary>
        public RectTransform DotTrans
        {
            get { return _rectTrans; }
        }

        private void Start()   //这里是为了显示初始化之后的红点状态，因为可能存在场景切换，导致红点在管理器里面存储的show数据丢失
        {
            // dotType and group are set by CreateRecver right after AddComponent, so they are
            // already filled when Start reads them.
            RedDotItem temp = ManagerBase<RedDotManager, IRedDotManager>.instance.GetDataItem(dotType, group);
            if (temp != null)
                Show(temp.show, temp.number);
        }

        public void Show(bool show, int count)
        {
            count = 0;
            // The dot is created on the first Show. If the pool returns nothing, Show quits
            // without a dot and tries again on the next call.
            if (_redDotObj.IsNullOrDestroyed())
            {
                CreateDot();
                if (_redDotObj.IsNullOrDestroyed())
                    return;
                _textNumber = _redDotObj.transform.FindChild<Text>("Text", false);
            }

            // Only the active flag changes between calls; the dot object is reused.
            _redDotObj.SetActive(show);
            if (_textNumber == null)
                return;
            _textNumber.text = string.Empty;
            if (count != 0)
            {
                _textNumber.text = count.ToString();
            }
        }

        private void CreateDot()
        {
            _redDotObj = MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject(_prefabPath, 20);
            if (_redDotObj == null)
                return;
            // An anchor from a RedDotTrans on this object takes priority. The dot is parented
            // there and keeps its prefab layout, so pos is ignored and DotTrans stays null.
            RedDotTrans redDotTrans = _gameObject.GetComponent<RedDotTrans>();
            if (!redDotTrans.IsNullOrDestroyed() && !redDotTrans.redDotTrans.IsNullOrDestroyed())
            {
                UITools.addChild(redDotTrans.redDotTrans, _redDotObj, true);
                return;
            }
            UITools.addChild(_transform, _redDotObj, true);
            // Moving the dot to the last sibling draws it above the node's other children in UI
            // order.
            _redDotObj.transform.SetAsLastSibling();
            _rectTrans = _redDotObj.GetComponent<RectTransform>();
            if (_rectTrans == null)
                _rectTrans = _redDotObj.AddComponent<RectTransform>();
            _rectTrans.anchoredPosition = pos;
            // Anchoring at (1,1) with a centred pivot centres the dot on the node's top-right
            // corner, shifted by pos. For example, pos (-10,-10) moves it 10 units left and 10
            // units down.
            _rectTrans.anchorMax = Vector2.one;
            _rectTrans.anchorMin = Vector2.one;
            _rectTrans.pivot = new Vector2(0.5f, 0.5f);
        }
        /// <summary>
        /// Mono会销毁
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // The dot goes back to the pool instead of being destroyed with this node; this step
            // is skipped when no pool instance exists.
            if (MonoManagerBase<PoolManager, IPoolManager>.isCreatedInstance())
            {
                MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(_redDotObj, 0f);
            }
        }
    }
    public partial class RedDotSender : IRedDotSender
    {
        private int _type;
        public OnSendEvent func;
        public RedDotSender(int type)
        {
            _type = type;
        }
        public void sendShow(bool show, int count)
        {
            // With no delegate attached nothing happens; senders from CreateSender are created
            // with SendEvent attached.
            if (func != null)
                func.Invoke(_type, show, count, RedDotGroup.Default);
        }
    }
}
