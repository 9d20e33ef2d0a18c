/*
 * Reply payloads that share the int result field from ResultInfo, with each subclass adding the
 * fields for its own reply. TorpedoGiveConfirmPanelModel is separate and holds the data shown when
 * confirming a gift.
 */
namespace QWData
{
    public class ResultInfo
    {
        public int result;
    }

    public class PresentCheckInfo : ResultInfo
    {
        public uint value;
    }

    public class BarbetteWearResultInfo : ResultInfo
    {
        public uint itemTypeId;
        public uint type;
    }

    public class ItemCompoundRequestInfo : ResultInfo
    {
        public uint itemTypeId;
    }

    public class TorpedoGiveConfirmPanelModel
    {
        public uint giveUin;
        public string giveNick;
        public PropsType giveTorpedoType;
        public uint giveTorpedoCount;
        public string giveTorpedoValue;
        public string givePropsIcon;
    }
}
