/*
 * Two-value enum for a sign-in activity status, stored as 0 and 1.
 */
using UnityEngine;

namespace QWData
{
    public enum ActivitySignInStatus
    {
        weiqiandao = 0,
        yiqiandao = 1,


    }

}
