/*
 * Turns a fish-catch broadcast packet into one line of text and queues it with
 * DataBroadcast.addCatchFish. The room name comes from the room table and falls back to empty when
 * the room id is unknown.
 */
namespace DaldaDor
{
    using FishStructs;
    using QWData;
    using LanvoVex;
    using ValbeRo;
    using System.Runtime.CompilerServices;
    using System.Text;

    public class RecvBroadcastFish : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvBroadcastFish() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            FishBroadcastRespone respone = new FishBroadcastRespone(base.msgdata);
            tdictroom configById = DictManager.instance.getConfigById<tdictroom>(tdictroom.ItemDefine.ROOM_ID, respone.roomId);
            string str = (configById != null) ? LanguageManager.getValue(configById.ROOM_NAME_KEY) : string.Empty;
            StringBuilder builder = new StringBuilder();
            // One specific FishId takes the other branch, which reports a coin amount instead of a
            // fish name.
            if (respone.FishId != 0x30d41)
            {
                tDictFish fishConfig = DictManager.instance.getConfigById<tDictFish>(tDictFish.ItemDefine.FishTypeID, respone.FishId);
                // An unknown fish id leaves the name empty, but the line is still queued.
                string fishName = (fishConfig != null) ? fishConfig.Name : string.Empty;
                builder.Append(respone.nick);
                builder.Append(LanguageManager.getValue(0x1e0d7));
                builder.Append(str);
                builder.Append(LanguageManager.getValue(0x1e0d8));
                builder.Append(fishName);
            }
            else
            {
                // This line opens with localized text before the nickname and ends with the coin
                // amount followed by one more localized text.
                builder.Append(LanguageManager.getValue(0x1e0d9));
                builder.Append(respone.nick);
                builder.Append(LanguageManager.getValue(0x1e0d7));
                builder.Append(str);
                builder.Append(LanguageManager.getValue(0x1e0da));
                builder.Append(respone.coin);
                builder.Append(LanguageManager.getValue(0x1e0db));
            }
            DataModule<DataBroadcast>.instance.addCatchFish(builder.ToString());
            return true;
        }
    }
}
