using UnityEngine;
using System.Xml.Serialization;

namespace ValbeRo {
    public class RechargeItem {
        public uint id;
        public int payFrom;
        public int exchangeId;
        public RechargeType type;
    }
    
	
}
