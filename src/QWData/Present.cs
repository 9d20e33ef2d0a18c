/*
 * Each record holds a uin, nick, time, count, item type and parameter. PresentPropsInfo groups
 * records under one record type, starting with an empty list.
 */
using System.Collections.Generic;

namespace QWData
{
    public class PresentPropsRecordInfo
    {
        public uint uin;
        public string nick;
        public uint time;
        public int num;
        public uint itemTypeId;
        public string param;
        public PresentRecodeType recordType;
    }

    public class PresentPropsInfo
    {
        public PresentRecodeType recordType;
        public List<PresentPropsRecordInfo> infoList = new List<PresentPropsRecordInfo>();
    }
}
