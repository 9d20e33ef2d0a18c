/*
 * Holds one scene record: init reads the int SceneID and TotalTime and the string BackgroundID
 * from a LitJson object into private fields, which read-only properties return. ItemDefine numbers
 * the three keys 0 to 2 in that read order.
 */
using UnityEngine;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LitJson;

namespace LanvoVex
{
    public class tDictScene : LanvoVex.tDictBase
	{
		private int 	_SceneID;
		private int 	_TotalTime;
		private string 	_BackgroundID;

		public int								SceneID					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _SceneID;}}
		public int								TotalTime				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _TotalTime;}}
		public string							BackgroundID			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _BackgroundID;}}


		/// <summary>
		/// Every read is an out argument, so a finished init replaces all three fields. Before init
		/// runs, they read as 0, 0 and null.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void init(LitJson.JsonData data)
		{

			if(true)
			{
				CParseJsonData.getJsonData(data, "SceneID", out _SceneID);
				CParseJsonData.getJsonData(data, "TotalTime", out _TotalTime);
				CParseJsonData.getJsonData(data, "BackgroundID", out _BackgroundID);
			}
		}

		public enum ItemDefine
		{
			[Description("SceneID")]
			SceneID = 0,
			[Description("TotalTime")]
			TotalTime = 1,
			[Description("BackgroundID")]
			BackgroundID = 2,
		}
	}
}
