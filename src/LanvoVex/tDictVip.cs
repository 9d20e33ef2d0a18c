/*
 * Holds one row of VIP-tier configuration read from a LitJson object: init copies twenty keyed
 * values into private fields, and read-only properties expose them afterwards. Nineteen of the
 * values are integers and VIP_REWARD is a string, so the getJsonData overload is chosen at compile
 * time by each field's type. The nested ItemDefine enum lists the same twenty names, and each
 * Description equals the JSON key that init reads. Until init runs, every property returns its
 * field's default of 0 or null.
 */
using LitJson;
using System.ComponentModel;

namespace LanvoVex
{
    public class tDictVip : tDictBase
    {
		
		/// <summary>
		/// Members follow the order of the fields and of the reads in init, so ordinals run from 0
		/// to 19; for example, VIP_LEVEL is 1 and vip_privileges is 9. Each Description repeats its
		/// member name exactly, keeping mixed casing such as vip_match_plus next to
		/// VIP_SIGNIN_PLUS.
		/// </summary>
		public enum ItemDefine
		{
			[Description("VIP_ID")]
			VIP_ID,
			[Description("VIP_LEVEL")]
			VIP_LEVEL,
			[Description("VIP_EXP")]
			VIP_EXP,
			[Description("VIP_EXP_Interval")]
			VIP_EXP_Interval,
			[Description("VIP_REWARD")]
			VIP_REWARD,
			[Description("VIP_Fish_conversion")]
			VIP_Fish_conversion,
			[Description("VIP_Conversion_lottery")]
			VIP_Conversion_lottery,
			[Description("VIP_Seven_reward")]
			VIP_Seven_reward,
			[Description("vip_match_plus")]
			vip_match_plus,
			[Description("vip_privileges")]
			vip_privileges,
			[Description("VIP_permutation")]
			VIP_permutation,
			[Description("VIP_Seven_describe")]
			VIP_Seven_describe,
			[Description("VIP_SIGNIN_PLUS")]
			VIP_SIGNIN_PLUS,
			[Description("VIP_OAR")]
			VIP_OAR,
			[Description("VIP_OAR_TIMES")]
			VIP_OAR_TIMES,
			[Description("VIP_Remittance_Times")]
			VIP_Remittance_Times,
			[Description("present_coin_tax")]
			present_coin_tax,
			[Description("VIP_PresentLimitDaily")]
			VIP_PresentLimitDaily,
			[Description("VIP_PresentLimitEveryTime")]
			VIP_PresentLimitEveryTime,
			[Description("VIP_PresentLowerLimit")]
			VIP_PresentLowerLimit,
		}


        /// <summary>
        /// Each backing field is private, and within this class only init assigns it, through an
        /// out argument. The paired property has a getter and no setter, so callers cannot change a
        /// value once it is loaded.
        /// </summary>
        private int _VIP_ID;
        public int VIP_ID { get { return _VIP_ID; } }
		
        private int _VIP_LEVEL;
        public int VIP_LEVEL { get { return _VIP_LEVEL; } }
		
        private int _VIP_EXP;
        public int VIP_EXP { get { return _VIP_EXP; } }
		
        private int _VIP_EXP_Interval;
        public int VIP_EXP_Interval { get { return _VIP_EXP_Interval; } }
		
        /// <summary>
        /// This is the only string in the row. Its text is stored as it was read and is not parsed
        /// here, so any structure inside it is left to the caller.
        /// </summary>
        private string _VIP_REWARD;
        public string VIP_REWARD { get { return _VIP_REWARD; } }
		
        private int _VIP_Fish_conversion;
        public int VIP_Fish_conversion { get { return _VIP_Fish_conversion; } }
		
        private int _VIP_Conversion_lottery;
        public int VIP_Conversion_lottery { get { return _VIP_Conversion_lottery; } }
		
        private int _VIP_Seven_reward;
        public int VIP_Seven_reward { get { return _VIP_Seven_reward; } }
		
        private int _vip_match_plus;
        public int vip_match_plus { get { return _vip_match_plus; } }
		
        private int _vip_privileges;
        public int vip_privileges { get { return _vip_privileges; } }
		
        private int _VIP_permutation;
        public int VIP_permutation { get { return _VIP_permutation; } }
		
        private int _VIP_Seven_describe;
        public int VIP_Seven_describe { get { return _VIP_Seven_describe; } }
		
        private int _VIP_SIGNIN_PLUS;
        public int VIP_SIGNIN_PLUS { get { return _VIP_SIGNIN_PLUS; } }
		
        private int _VIP_OAR;
        public int VIP_OAR { get { return _VIP_OAR; } }
		
        private int _VIP_OAR_TIMES;
        public int VIP_OAR_TIMES { get { return _VIP_OAR_TIMES; } }
		
        private int _VIP_Remittance_Times;
        public int VIP_Remittance_Times { get { return _VIP_Remittance_Times; } }
		
        private int _present_coin_tax;
        public int present_coin_tax { get { return _present_coin_tax; } }
		
        private int _VIP_PresentLimitDaily;
        public int VIP_PresentLimitDaily { get { return _VIP_PresentLimitDaily; } }
		
        private int _VIP_PresentLimitEveryTime;
        public int VIP_PresentLimitEveryTime { get { return _VIP_PresentLimitEveryTime; } }
		
        private int _VIP_PresentLowerLimit;
        public int VIP_PresentLowerLimit { get { return _VIP_PresentLowerLimit; } }



        /// <summary>
        /// Reads each key from data and writes the result straight into its field, in the same
        /// order as ItemDefine. Every call assigns all twenty fields through out, so calling init
        /// again on the same instance replaces every value with data from the new object.
        /// </summary>
        public override void init(JsonData data)
        {
			// The key strings are literals and are not taken from ItemDefine's Description, so
			// renaming an enum member or its attribute does not change what is read; the two must
			// be kept matching by hand.
			CParseJsonData.getJsonData( data, "VIP_ID", out _VIP_ID );
			CParseJsonData.getJsonData( data, "VIP_LEVEL", out _VIP_LEVEL );
			CParseJsonData.getJsonData(data, "VIP_EXP", out _VIP_EXP);
			CParseJsonData.getJsonData(data, "VIP_EXP_Interval", out _VIP_EXP_Interval);
			// This uses the same helper name as the int reads, but because _VIP_REWARD is a
			// string, the string overload of getJsonData is bound here. Changing the field's type
			// would change which overload is called.
			CParseJsonData.getJsonData( data, "VIP_REWARD", out _VIP_REWARD );
			CParseJsonData.getJsonData(data, "VIP_Fish_conversion", out _VIP_Fish_conversion);
			CParseJsonData.getJsonData(data, "VIP_Conversion_lottery", out _VIP_Conversion_lottery);
			CParseJsonData.getJsonData(data, "VIP_Seven_reward", out _VIP_Seven_reward);
			CParseJsonData.getJsonData(data, "vip_match_plus", out _vip_match_plus);
			CParseJsonData.getJsonData( data, "vip_privileges", out _vip_privileges );
			CParseJsonData.getJsonData(data, "VIP_permutation", out _VIP_permutation);
			CParseJsonData.getJsonData(data, "VIP_Seven_describe", out _VIP_Seven_describe);
			CParseJsonData.getJsonData(data, "VIP_SIGNIN_PLUS", out _VIP_SIGNIN_PLUS);
			CParseJsonData.getJsonData(data, "VIP_OAR", out _VIP_OAR);
			CParseJsonData.getJsonData(data, "VIP_OAR_TIMES", out _VIP_OAR_TIMES);
			CParseJsonData.getJsonData(data, "VIP_Remittance_Times", out _VIP_Remittance_Times);
			CParseJsonData.getJsonData( data, "present_coin_tax", out _present_coin_tax );
			CParseJsonData.getJsonData(data, "VIP_PresentLimitDaily", out _VIP_PresentLimitDaily);
			CParseJsonData.getJsonData(data, "VIP_PresentLimitEveryTime", out _VIP_PresentLimitEveryTime);
			CParseJsonData.getJsonData(data, "VIP_PresentLowerLimit", out _VIP_PresentLowerLimit);
		}
	}
}
