/*
 * Holds one row of a dictionary table read from a LitJson object: init copies fifteen named keys
 * into private fields, and get-only properties hand them back. The ItemDefine enum lists the same
 * fifteen columns in the same order, each tagged with a Description equal to its JSON key. No
 * property has a setter, so init is the only way shown here that the values change. Before init
 * runs, the numbers read 0 and the strings read null.
 */
using UnityEngine;
using UnityEngine.UI;

using System.ComponentModel;
using LitJson;

namespace LanvoVex
{
    // 字典表数据ID得定义
    public class tDictCommon:tDictBase
    {
        public enum ItemDefine
        {
            [Description("number")]
            number = 0,
            [Description("id")]
            id,
            [Description("name")]
            name,
            [Description("note")]
            note,
            [Description("source")]
            source,
            [Description("channel")]
            channel,
            [Description("version")]
            version,
            [Description("param1")]
            param1,
            [Description("param2")]
            param2,
            [Description("param3")]
            param3,
            [Description("param4")]
            param4,
            [Description("param5")]
            param5,
            [Description("param6")]
            param6,
            [Description("param7")]
            param7,
            [Description("param8")]
            param8,

            //@add
        }
        //~字典表数据ID得定义

        //字典表数据 start

        private int _number ;
        public int number { get { return _number; } }

        private int _id ;
        public int id { get { return _id; } }

        private string _name ;
        public string name { get { return _name; } }

        private string _note ;
        public string note { get { return _note; } }

        private int _source ;
        public int source { get { return _source; } }

        private string _channel ;
        public string channel { get { return _channel; } }

        private int _version ;
        public int version { get { return _version; } }

        /// <summary>
        /// All eight param columns are strings, so any numeric content in them stays as text here
        /// and has to be converted by whoever reads it.
        /// </summary>
        private string _param1 ;
        public string param1 { get { return _param1; } }

        private string _param2 ;
        public string param2 { get { return _param2; } }

        private string _param3 ;
        public string param3 { get { return _param3; } }

        private string _param4 ;
        public string param4 { get { return _param4; } }

        private string _param5 ;
        public string param5 { get { return _param5; } }

        private string _param6 ;
        public string param6 { get { return _param6; } }

        private string _param7 ;
        public string param7 { get { return _param7; } }

        private string _param8 ;
        public string param8 { get { return _param8; } }

        //~字典表数据 end

        //字典表公用部分 更新数据定义 start
        public override void init(JsonData data) 
        {
			// Each call passes its field as an out argument. C# requires an out argument to be
			// assigned before a normal return, so every call that completes overwrites its field,
			// and calling init again replaces the whole row. If a call throws, the fields after it
			// keep their earlier values. The overload is picked by the field's type: int for
			// number, id, source and version, and string for the rest.
			CParseJsonData.getJsonData(data, "number", out _number);
			CParseJsonData.getJsonData(data, "id", out _id);
			CParseJsonData.getJsonData(data, "name", out _name);
			CParseJsonData.getJsonData(data, "note", out _note);
			CParseJsonData.getJsonData(data, "source", out _source);
			CParseJsonData.getJsonData(data, "channel", out _channel);
			CParseJsonData.getJsonData(data, "version", out _version);
			CParseJsonData.getJsonData(data, "param1", out _param1);
			CParseJsonData.getJsonData(data, "param2", out _param2);
			CParseJsonData.getJsonData(data, "param3", out _param3);
			CParseJsonData.getJsonData(data, "param4", out _param4);
			CParseJsonData.getJsonData(data, "param5", out _param5);
			CParseJsonData.getJsonData(data, "param6", out _param6);
			CParseJsonData.getJsonData(data, "param7", out _param7);
			CParseJsonData.getJsonData(data, "param8", out _param8);
        }
        //~字典表公用部分 更新数据定义 start
	}
}
