// Stand-in server: what each account keeps beside its login (signature, head, real name), by uin.
using System.Collections.Generic;

namespace GameServer
{
    public class Profile
    {
        public string Signature = "";
        public string Pic = "";
        // Real-name authentication: the ID number and name given, and RealNameStatus (0 none).
        public string IdNo = "";
        public string RealName = "";
        public uint AuthStatus;
    }

    public partial class State
    {
        private readonly Dictionary<uint, Profile> _profiles = new Dictionary<uint, Profile>();
        private readonly Dictionary<string, byte[]> _headPictures = new Dictionary<string, byte[]>();

        // The coins paid when an account is authenticated by its real name.
        public const long RealNameReward = 2000;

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

        // Keeps a head picture uploaded by the account under a new name, which it tells.
        public string AddHeadPicture(uint uin, byte[] picture)
        {
            lock (_lock)
            {
                string name = uin + "_" + (_headPictures.Count + 1) + ".png";
                _headPictures[name] = picture;
                return name;
            }
        }

        // An uploaded head picture by its name, or null.
        public byte[] HeadPicture(string name)
        {
            lock (_lock)
            {
                byte[] picture;
                return _headPictures.TryGetValue(name, out picture) ? picture : null;
            }
        }
    }
}
