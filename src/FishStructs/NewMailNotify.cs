/*
 * Uses a count-then-records layout: a uint count, then mail_id, sender_name, title, mail_type and
 * send_time for each NewMailInfo. The byte[] constructor decodes a received buffer at once through
 * getData.
 */
namespace FishStructs
{
    using System.Collections.Generic;

    public class NewMailNotify : MsgHead
    {
        public NewMailNotify() { }
        public NewMailNotify(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// The list is created inline, so the decoding constructor can fill it and packData can
        /// count it.
        /// </summary>
        public List<NewMailInfo> mail_list = new List<NewMailInfo>();

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            uint count = 0;
            count = (uint) this.mail_list.Count;
            ba.write(count);
            foreach (NewMailInfo info in this.mail_list)
            {
                ba.write(info.mail_id);
                ba.write(info.sender_name);
                ba.write(info.title);
                ba.write(info.mail_type);
                ba.write(info.send_time);
            }
            this.packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            uint num = 0;
            uint num2 = 0;
            // A count of zero reads no records and leaves mail_list as it was.
            ba.read(ref num2);
            for (num = 0; num < num2; num++)
            {
                NewMailInfo item = new NewMailInfo();
                ba.read(ref item.mail_id);
                ba.read(ref item.sender_name);
                ba.read(ref item.title);
                ba.read(ref item.mail_type);
                ba.read(ref item.send_time);
                // Records are appended, so decoding into a used instance keeps the earlier
                // entries.
                this.mail_list.Add(item);
            }
        }
    }
}
