/*
 * Plain field container holding game and area ids, names, flags and a note.
 */
namespace FishStructs
{
    public class AreaInfo
    {
        public uint game_id;

        public string game_name;

        public uint area_id;

        public string area_name;

        public uint area_flags;

        public string area_note;
    }
}
