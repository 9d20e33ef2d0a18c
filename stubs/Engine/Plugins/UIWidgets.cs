// Stand-in for two third-party UI plug-in components the scripts declare fields of (a table view and a
// UI particle player); the scripts call none of their members, so they are plain components here.
using UnityEngine;

public class UITableView : MonoBehaviour { }

public class UGUIParticle : MonoBehaviour { }
