/*
 * Holds one activity dictionary row read from JSON. init copies the ACT_KEY, ACT_TYPEID,
 * ACT_VALUE, REWARD_ID and time fields into read-only properties, and ItemDefine carries the same
 * column names as descriptions.
 */
using UnityEngine;
using System.ComponentModel;
using ValbeRo;

namespace LanvoVex 
{
	public class tDictActivity : tDictBase
    {
		public enum ItemDefine
        {
			[DescriptionAttribute("ACT_KEY")]ACT_KEY,
			[DescriptionAttribute("ACT_TYPEID")]ACT_TYPEID,
			[DescriptionAttribute("ACT_VALUE")]ACT_VALUE,
			[DescriptionAttribute("REWARD_ID")]REWARD_ID,
			[DescriptionAttribute("time")]time,
		};

		private int _ACT_KEY;
		public int ACT_KEY {
			get { return _ACT_KEY; }
		}

		
		private int _ACT_TYPEID;
		public int ACT_TYPEID {
			get { return _ACT_TYPEID; }
		}

		
		private int _ACT_VALUE;
		public int ACT_VALUE {
			get { return _ACT_VALUE; }
		}

		
		private int _REWARD_ID;
		public int REWARD_ID {
			get { return _REWARD_ID; }
		}

		
		private string _time;
		public string time {
			get { return _time; }
		}
				

		/// <summary>
		/// Each field is read by its exact JSON key, which is the same string as its ItemDefine
		/// description. time is kept as a raw string and is not parsed into a date.
		/// </summary>
		public override void init(LitJson.JsonData data) {	
			CParseJsonData.getJsonData(data, "ACT_KEY", out _ACT_KEY);
			CParseJsonData.getJsonData(data, "ACT_TYPEID", out _ACT_TYPEID);
			CParseJsonData.getJsonData(data, "ACT_VALUE", out _ACT_VALUE);
			CParseJsonData.getJsonData(data, "REWARD_ID", out _REWARD_ID);
			CParseJsonData.getJsonData(data, "time", out _time);

		}
    }


}
