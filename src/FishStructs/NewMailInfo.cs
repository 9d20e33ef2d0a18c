/*
 * Holds MailInfo's fields minus sender_id, recv_id, content and is_read, declared as a separate
 * class.
 */
namespace FishStructs
{
    public class NewMailInfo
    {
        public uint mail_id;
        public string sender_name;
        public string title;
        public int mail_type;
        public string send_time;
    }
}
