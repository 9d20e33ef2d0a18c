/*
 * Plain field container describing one challenge room: ids, status, entry cost and its type, start
 * time, duration, player limits and display strings.
 */
namespace FishStructs
{
    public class ChallengeRoomData
    {
        public uint roomId;

        public uint scheduleId;

        public int status;

        public uint cost;

        public uint costType;

        public string beginTime;

        public uint duration;

        public uint number;

        public uint roomType;

        public uint minNumber;

        public uint maxNumber;

        public string icon;

        public string roomName;
    }
}
