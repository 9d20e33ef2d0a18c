// Stand-in server: what each account keeps beside its login (signature, head), by uin.
using System.Collections.Generic;

namespace GameServer
{
    public class Profile
    {
        public string Signature = "";
        public string Pic = "";
    }

    public partial class State
    {
        private readonly Dictionary<uint, Profile> _profiles = new Dictionary<uint, Profile>();

        public Profile ProfileOf(uint uin)
        {
            lock (_lock)
            {
                Profile p;
                if (!_profiles.TryGetValue(uin, out p)) _profiles[uin] = p = new Profile();
                return p;
            }
        }

        // The account other than this one that already goes by the nick, or null.
        public Account NickTaken(string nick, Account self)
        {
            lock (_lock)
            {
                foreach (Account x in _accounts.Values)
                    if (x != self && x.Nick == nick) return x;
                return null;
            }
        }
    }
}
