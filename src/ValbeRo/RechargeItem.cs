/*
 * Holds one purchase: the recharge id, which PaymentManger matches against server replies, its
 * type, its payFrom value and an exchange id that defaults to 0.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace ValbeRo {
    public class RechargeItem {
        public uint id;
        public int payFrom;
        public int exchangeId;
        public RechargeType type;

        public RechargeItem(uint id, RechargeType type, int payFrom, int exchangeId = 0)
        {
            this.id = id;
            this.type = type;
            this.payFrom = payFrom;
            this.exchangeId = exchangeId;
        }
    }
    
	
}
