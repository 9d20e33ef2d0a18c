/*
 * Full mail record, and NewMailInfo carries a subset of these fields under the same names.
 */
namespace FishStructs
{
    public class MailInfo
    {
        public uint mail_id;
        public uint sender_id;
        public uint recv_id;
        public string sender_name;
        public string title;
        public string content;
        public int mail_type;
        public uint is_read;	// 0未读，1已读
        /// <summary>
        /// send_time is kept as a string rather than a numeric time.
        /// </summary>
        public string send_time;
    }
}
