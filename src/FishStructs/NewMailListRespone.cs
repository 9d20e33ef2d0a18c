/*
 * Carries a list of NewMailInfo records as a uint count followed by the five fields of each
 * record. The byte[] constructor decodes a received buffer at once by wrapping it in a ByteArray
 * and calling getData.
 */
namespace FishStructs
{
    using System.Collections.Generic;

    public class NewMailListRespone : MsgHead
    {
        public NewMailListRespone() { }
        public NewMailListRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// The list is created inline, so getData can append to it and packData can read its Count.
        /// </summary>
        public List<NewMailInfo> mail_list = new List<NewMailInfo>();

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            // A list of three mails writes 3, then three records of five fields each.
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
            ba.read(ref num2);
            for (num = 0; num < num2; num++)
            {
                NewMailInfo item = new NewMailInfo();
                ba.read(ref item.mail_id);
                ba.read(ref item.sender_name);
                ba.read(ref item.title);
                ba.read(ref item.mail_type);
                ba.read(ref item.send_time);
                // Items are appended, so calling getData on an instance that already holds mails
                // adds to the list rather than replacing it.
                this.mail_list.Add(item);
            }
        }
    }
}
