/*
 * Holds one reward record read from a LitJson object. init copies eight keyed values into private
 * fields, and read-only properties return them. Nothing else writes the fields, so they keep the
 * values from the last init call. A second, lower-case set of properties reads the same fields.
 * ItemDefine lists the eight keys in the order init reads them.
 */
using UnityEngine;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LitJson;

namespace LanvoVex
{
    public class tDictReward : LanvoVex.tDictBase
	{
		private int 	_REWARD_ID;
		private int 	_ROOM_ID;
		private string 	_RANKINGS;
		private string 	_ITEM_SETS;
		private int 	_TICKET_NUM;
		private int 	_COIN_NUM;
		private int 	_DIAMOND_NUM;
		private int 	_BILLPIECE;

		/// <summary>
		/// NoInlining stops the JIT from folding each getter into its caller, so every access stays
		/// a real call. Before init runs, these return the field defaults, 0 or null.
		/// </summary>
		public int								REWARD_ID				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _REWARD_ID;}}
		public int								ROOM_ID					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ROOM_ID;}}
		public string							RANKINGS				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _RANKINGS;}}
		public string							ITEM_SETS				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ITEM_SETS;}}
		public int								TICKET_NUM				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _TICKET_NUM;}}
		public int								COIN_NUM				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _COIN_NUM;}}
		public int								DIAMOND_NUM				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _DIAMOND_NUM;}}
		public int								BILLPIECE				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _BILLPIECE;}}

		/// <summary>
		/// These lower-case aliases read the same backing fields, so each always agrees with its
		/// upper-case twin: gold_sets is COIN_NUM, diamond_sets is DIAMOND_NUM and ticket_sets is
		/// TICKET_NUM. REWARD_ID and BILLPIECE have no alias.
		/// </summary>
		public int								room_id					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ROOM_ID;}}
		public string							award_rankings			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _RANKINGS;}}
		public string							item_sets				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ITEM_SETS;}}
		public int								gold_sets				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _COIN_NUM;}}
		public int								diamond_sets			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _DIAMOND_NUM;}}
		public int								ticket_sets				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _TICKET_NUM;}}


		/// <summary>
		/// Each field is passed as an out argument, so getJsonData must assign it before returning
		/// normally. A completed init therefore overwrites all eight fields, including any values
		/// left by an earlier call.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void init(LitJson.JsonData data)
		{

			if(true)
			{
				CParseJsonData.getJsonData(data, "REWARD_ID", out _REWARD_ID);
				CParseJsonData.getJsonData(data, "ROOM_ID", out _ROOM_ID);
				CParseJsonData.getJsonData(data, "RANKINGS", out _RANKINGS);
				CParseJsonData.getJsonData(data, "ITEM_SETS", out _ITEM_SETS);
				CParseJsonData.getJsonData(data, "TICKET_NUM", out _TICKET_NUM);
				CParseJsonData.getJsonData(data, "COIN_NUM", out _COIN_NUM);
				CParseJsonData.getJsonData(data, "DIAMOND_NUM", out _DIAMOND_NUM);
				CParseJsonData.getJsonData(data, "BILLPIECE", out _BILLPIECE);
			}
		}

		/// <summary>
		/// Values 0 to 7 follow the order of init's reads, and each Description holds the exact key
		/// string init uses for that member.
		/// </summary>
		public enum ItemDefine
		{
			[Description("REWARD_ID")]
			REWARD_ID = 0,
			[Description("ROOM_ID")]
			ROOM_ID = 1,
			[Description("RANKINGS")]
			RANKINGS = 2,
			[Description("ITEM_SETS")]
			ITEM_SETS = 3,
			[Description("TICKET_NUM")]
			TICKET_NUM = 4,
			[Description("COIN_NUM")]
			COIN_NUM = 5,
			[Description("DIAMOND_NUM")]
			DIAMOND_NUM = 6,
			[Description("BILLPIECE")]
			BILLPIECE = 7,
		}
	}
}
