/*
 * Connects month card requests with their responses. Each request comes from ReqmsgBase.getNewItem
 * and is sent at once. The info response is stored in DataMonthCard, listeners are notified
 * through Event_UI.OnRecvMonthCardInfo, and an equipped month card turret is removed when the card
 * is gone. A claim response with result 0 marks the reward as received and raises the same event
 * so views refresh. Any other result shows an error message.
 */
namespace ValbeRo
{
    public class MonthCardManager : MonoManagerBase<MonthCardManager, IMonthCardManager>, IMonthCardManager
    {
        public void ReqMonthCardInfo()
        {
            DaldaDor.ReqMonthCardInfo req = ReqmsgBase.getNewItem<DaldaDor.ReqMonthCardInfo>();
            req.Req();
        }

        public void OnRecvMonthCardInfo(FishStructs.protoUserMonthCardResponse msg)
        {
            QWData.DataModule<QWData.DataMonthCard>.instance.SetMonthCardInfo(msg.leftDay, msg.isReceive, msg.infoList);
            EventSystem.sendEvent(Event_UI.OnRecvMonthCardInfo);
            //容错处理如果本地有装备月卡炮台，而服务器没有月卡信息则去掉装备的月卡炮台
            if (QWData.DataModule<QWData.DataProps>.instance.EquipBarbetteType == QWData.PropsType.TYPE_MONTH_CARD_BARBETTE_ID)
            {
                if (!QWData.DataModule<QWData.DataMonthCard>.instance.MonthCard.HasMonthCard)
                {
                    QWData.DataModule<QWData.DataProps>.instance.EquipBarbetteType = QWData.PropsType.TYPE_UNKNOWN;
                }
            }
        }


        public void ReqReceiveMonthCardReward()
        {
            DaldaDor.ReqReceiveMonthCardReward req = ReqmsgBase.getNewItem<DaldaDor.ReqReceiveMonthCardReward>();
            req.Req();
        }

        public void OnRecvReceiveMonthCardReward(int result)
        {
            //设置下状态
            if (result == 0)
            {
                // Setting isReceive to 1 makes HasReward false without waiting for a fresh info
                // response.
                QWData.DataModule<QWData.DataMonthCard>.instance.MonthCard.isReceive = 1;
                EventSystem.sendEvent(Event_UI.OnRecvMonthCardInfo);
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130335));
            }
            else
            {
                // Every result other than 0 shows the same message, whatever the value is.
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130390));
            }
            
        }

    }

}
