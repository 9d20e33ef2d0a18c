// Stand-in server: the special fish a hit names: a bomb of the target kinds or of the full screen
// catches the fish named with it, a card pays tickets and a chest gives skill items.
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The items a chest gives: one of each skill.
        private static readonly uint[] ChestItems = { State.LockSkill, State.FrozenSkill };

        // A bomb of its kinds (fishtypedata) with those fish on screen (fishtypeid), a full screen
        // bomb (fishscreendata) with the fish on screen (fishdata), a card or a chest
        // (fishbilldata): each is caught by the chance of its multiple, and a bomb caught catches
        // the fish named with it.
        private static void CatchSpecials(Session s, Room room, ushort table, uint seat, RoomScene scene, HitFishRequest req, uint bet, HitFishRespone rsp)
        {
            CatchBomb(s, room, table, seat, scene, req.fishtypedata, req.fishtypeid, bet, rsp);
            CatchBomb(s, room, table, seat, scene, req.fishscreendata, req.fishdata, bet, rsp);
            CatchBomb(s, room, table, seat, scene, req.fishbilldata, new List<FishData>(), bet, rsp);
        }

        private static void CatchBomb(Session s, Room room, ushort table, uint seat, RoomScene scene, uint bomb, List<FishData> with, uint bet, HitFishRespone rsp)
        {
            uint multiple = s.State.MultipleOf(scene, bomb);
            if (multiple == 0 || !s.State.Catches(multiple)) return;
            Pay(s, room, table, seat, scene, bomb, multiple, bet, rsp);
            foreach (FishData f in with)
            {
                uint m = s.State.MultipleOf(scene, f.fishid);
                if (m > 0) Pay(s, room, table, seat, scene, f.fishid, m, bet, rsp);
            }
        }

        // After the table has heard of a catch: a card pays its tickets times the gun's tenth (as
        // the client shows them), a chest gives its items, which the table hears of with the fish
        // and the player sees on the skill buttons.
        private static void GiveRewards(Session s, Room room, ushort table, HitFishRespone rsp)
        {
            protoFishGainItemsNotify items = new protoFishGainItemsNotify { uin = Uin(s) };
            uint level = s.State.GunLevel(rsp.gunid);
            foreach (FishHitData f in rsp.fishdata)
            {
                FishKind kind = s.State.KindOf(f.fishid);
                if (kind != null && kind.Type == State.Card)
                    s.State.AddTickets(s.Account, kind.Tickets * (level < 100 ? level / 10 : level / 100));
                if (kind == null || kind.Type != State.Chest) continue;
                foreach (uint item in ChestItems)
                {
                    s.State.AddSkills(s.Account, item, 1);
                    items.hitData.Add(new FishHitDataV1 { fishid = f.fishid, itemTypeId = item, num = 1 });
                }
            }
            if (items.hitData.Count == 0) return;
            foreach (Session x in s.State.TableOf(room, table))
                x.Send(MsgType.FISH_GAIN_ITEMS_NOTIFY, items);
            s.Send(MsgType.PACKAGE_INFO_CHANGE_NOTIFY, new protoPackageInfoChangeNotify { packageList = SkillList(s) });
        }
    }
}
