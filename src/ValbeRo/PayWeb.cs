/*
 * Payment variant whose onPay adds nothing beyond PayBase's payStart logging.
 */
using UnityEngine;
using System.Security.Cryptography;

namespace ValbeRo
{
    public class PayWeb : PayBase
    {
        protected override bool onPay()
        {
            return base.onPay();
        }
    }

}
