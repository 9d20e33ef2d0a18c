/*
 * Daily-package manager that binds MonoManagerBase to IDailyPackageManager and declares no
 * members.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;
using ValbeRo;

namespace ValbeRo
{
    public class DailyPackageManager : MonoManagerBase<DailyPackageManager, IDailyPackageManager>, IDailyPackageManager
    {
    }
}
