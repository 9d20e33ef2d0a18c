/*
 * Describes one selectable language (numeric type, display name, resource file name) and persists
 * the chosen type under the curLanguage setting.
 */
using ValbeRo;

namespace ValbeRo
{
    public class LanuageItem
    {
        public int type;
        public string name;
        public string filename;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool readType()
        {
            SettingTool.deleteKey("curLanguage");
            // -1 is the fallback when nothing is stored; the method reports true only for positive
            // types.
            type = SettingTool.readInt("curLanguage", -1);
            return type > 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void save()
        {
            SettingTool.save("curLanguage", type);
        }
    }
}
