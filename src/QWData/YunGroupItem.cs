/*
 * Holds a group's name and index; sort is a comparison that puts a higher index first, so sorting
 * with it gives descending order.
 */
namespace QWData
{
    public class YunGroupItem
    {
        public int index;
        public string groupName;

        public static int sort(YunGroupItem a, YunGroupItem b)
        {
            if (a.index == b.index)
            {
                return 0;
            }
            else if (a.index > b.index)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
    }


}
