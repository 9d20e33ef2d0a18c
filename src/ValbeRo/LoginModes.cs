using UnityEngine;

namespace ValbeRo {
    /// <summary>
    /// Login mode kept as the account's sdkType; 0 means no SDK login.
    /// </summary>
    public enum LoginModes
    {
        LM_SDK = 1,
    }

}
