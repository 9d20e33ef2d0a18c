/*
 * Three response messages that serialise to and from a ByteArray through the MsgHead base: a
 * delivery address, an upload token with its result and description, and a list of message-board
 * entries. Each packData writes the header, then its fields in a fixed order, then the tail. Each
 * getData reads the header and then the same fields in the same order, so the two methods must
 * always be changed together. The byte[] constructors decode at once, while the parameterless ones
 * leave fields at their defaults so they can be filled and packed.
 */
using System.Collections.Generic;

namespace FishStructs
{
    public class protoRspGetDeliveryAddress : MsgHead
    {
        public protoRspGetDeliveryAddress() { }
        public protoRspGetDeliveryAddress(byte[] data) { getData(new ByteArray(data)); }

        public string phoneNum;
        public string postCode;
        public string address;
        public string name;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The stream carries no field names, so getData must read phoneNum, postCode, address
            // and name in exactly this sequence.
            ba.write(phoneNum);
            ba.write(postCode);
            ba.write(address);
            ba.write(name);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref phoneNum);
            ba.read(ref postCode);
            ba.read(ref address);
            ba.read(ref name);
        }
    }

    public class protoRspGetUploadToken : MsgHead
    {
        public protoRspGetUploadToken() { }
        public protoRspGetUploadToken(byte[] data) { getData(new ByteArray(data)); }

        public uint result;
        public string token;
        public string desc;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The unsigned result goes before token and desc on the wire, matching the read order
            // below.
            ba.write(result);
            ba.write(token);
            ba.write(desc);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref token);
            ba.read(ref desc);
        }
    }

    public class protoRspMsgBoardInfo : MsgHead
    {
        public protoRspMsgBoardInfo() { }
        public protoRspMsgBoardInfo(byte[] data) { getData(new ByteArray(data)); }

        public List<MsgBoardInfo> msgBoardInfo = new List<MsgBoardInfo>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The entry count is written first as a uint so the reader knows how many seven-field
            // records follow; an empty list writes only a zero count.
            uint count = (uint)msgBoardInfo.Count;
            ba.write(count);
            foreach (MsgBoardInfo current in msgBoardInfo)
            {
                ba.write(current.id);
                ba.write(current.uin);
                ba.write(current.nick);
                ba.write(current.face);
                ba.write(current.vip);
                ba.write(current.content);
                ba.write(current.publishTime);
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint count = 0u;
            ba.read(ref count);
            // Entries are appended to the existing list rather than replacing it, so calling
            // getData twice on one instance keeps both sets of entries; a count of 0 adds nothing.
            for (uint i = 0u; i < count; i++)
            {
                MsgBoardInfo info = new MsgBoardInfo();
                // Must mirror the write order in packData field for field, or every later field
                // lands in the wrong member.
                ba.read(ref info.id);
                ba.read(ref info.uin);
                ba.read(ref info.nick);
                ba.read(ref info.face);
                ba.read(ref info.vip);
                ba.read(ref info.content);
                ba.read(ref info.publishTime);
                msgBoardInfo.Add(info);
            }
        }
    }
}
