/*
 * Holds a mail list reply as a list of MailInfo entries. packData writes the header, a UInt32
 * count and then nine values for each mail, ending with the tail. getData reads the header and the
 * count and rebuilds one MailInfo per count, using the same field order.
 */
using System;
using System.Collections.Generic;
namespace FishStructs
{
    /// <summary>
    /// 获取邮件列表返回信息
    /// </summary>
    public class MailListRespone : MsgHead
    {
        public List<MailInfo> mail_list = new List<MailInfo>();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The count goes first so the reader knows how many nine-value groups follow; an empty
            // list writes only 0.
            UInt32 num = (UInt32)mail_list.Count;
            ba.write(num);
            foreach (MailInfo mailInfo in mail_list)
            {
                ba.write(mailInfo.mail_id);
                ba.write(mailInfo.sender_id);
                ba.write(mailInfo.recv_id);
                ba.write(mailInfo.sender_name);
                ba.write(mailInfo.title);
                ba.write(mailInfo.content);
                ba.write(mailInfo.mail_type);
                ba.write(mailInfo.is_read);
                ba.write(mailInfo.send_time);
            }
            packTail(ba);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // Entries are appended to mail_list, so decoding into a fresh instance keeps only this
            // message's mails; three mails mean a count of 3 followed by 27 reads.
            UInt32 num = 0U;
            ba.read(ref num);
            for (UInt32 i = 0U; i < num; i++)
            {
                MailInfo mailInfo = new MailInfo();
                ba.read(ref mailInfo.mail_id);
                ba.read(ref mailInfo.sender_id);
                ba.read(ref mailInfo.recv_id);
                ba.read(ref mailInfo.sender_name);
                ba.read(ref mailInfo.title);
                ba.read(ref mailInfo.content);
                ba.read(ref mailInfo.mail_type);
                ba.read(ref mailInfo.is_read);
                ba.read(ref mailInfo.send_time);
                mail_list.Add(mailInfo);
            }
        }
    }
}
