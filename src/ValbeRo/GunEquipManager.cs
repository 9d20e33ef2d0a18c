/*
 * Manager singleton for gun equipment; it declares no members of its own beyond its
 * MonoManagerBase base.
 */
using QWData;

namespace ValbeRo
{
    public class GunEquipManager : MonoManagerBase<GunEquipManager, IGunEquipManager>, IGunEquipManager
    {
      
    }
}
