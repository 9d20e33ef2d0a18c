/*
 * Declares IGunEquipManager, an empty interface with no members to implement.
 */
namespace ValbeRo
{
    public interface IGunEquipManager
    {
    }
}
