/*
 * Holds one room record of forty columns taken from a LitJson object. init copies each column into
 * a private field by its exact key string through CParseJsonData.getJsonData, and a read-only
 * property returns each field unchanged. Each column is typed as an int, a float or a string.
 * Columns such as GUN_LIST, OPEN_TIMES and OPEN_WEEK_DAY are stored as whatever string getJsonData
 * gives, with no further parsing in this class. The nested ItemDefine enum numbers the forty keys
 * 0 to 39 in the same order init reads them.
 */
using UnityEngine;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LitJson;

namespace LanvoVex
{
    /// <summary>
    /// Derives from tDictBase and overrides its init, so a caller holding the base type fills this
    /// row with the same init call used for reward and scene rows.
    /// </summary>
    public class tdictroom : LanvoVex.tDictBase
	{
		/// <summary>
		/// These are the forty backing fields, written only inside init. The class offers no
		/// setters, so after init the row stays fixed unless init is called again.
		/// </summary>
		private int 	_ROOM_ID;
		private string 	_ROOM_NAME;
		private string 	_ROOM_NAME_KEY;
		private int 	_ROOM_FLAG;
		private string 	_GUN_LIST;
		private int 	_GUN_MAXSCORE;
		private int 	_PUT_SCORE_MIN;
		private int 	_LEVEL;
		/// <summary>
		/// FACTOR and EXPLOIT_RATIO are the only float fields, so their reads bind to a float out
		/// overload of getJsonData. Changing either field to int changes which overload is called.
		/// </summary>
		private float 	_FACTOR;
		private int 	_PUT_SCORE_REVISE;
		private float 	_EXPLOIT_RATIO;
		private int 	_HORIZON_RATE;
		private string 	_OPEN_TIMES;
		private int 	_OPEN_DURATION;
		private int 	_OPEN_INTERVAL;
		private int 	_COIN_DOWN_THRESHOLD;
		private int 	_CHALLENGE_COUNT;
		private int 	_TAX_TYPEID;
		private int 	_TAX_ITEM_0;
		private int 	_TAX_ITEM_1;
		private int 	_STAYTIME_UP_THRESHOLD;
		private int 	_BULLET_UP_THRESHOLD;
		/// <summary>
		/// SceneID is a string here, while tDictScene stores its SceneID as an int, so matching a
		/// room to a scene row needs a conversion on one side.
		/// </summary>
		private string 	_SceneID;
		private int 	_FIELD2;
		private string 	_FIELD3;
		private string 	_FIELD3_KEY;
		private int 	_ENABLE;
		private string 	_NOTE;
		private int 	_CELL_RATE;
		private string 	_INTOROOM_UPLIMIT;
		private string 	_BasicOnline;
		private string 	_TALENT;
		private int 	_SETTLE_INTERVAL;
		private int 	_SIGNUP_DURATION;
		private int 	_READY_DURATION;
		private int 	_GAME_DURATION;
		private string 	_NUM_LIMIT;
		private string 	_OPEN_WEEK_DAY;
		private string 	_OPEN_DATE;
		private string 	_icon;

		/// <summary>
		/// Each property returns its field as is, and NoInlining keeps every getter a real call
		/// rather than inlined code. Before init runs, the int and float properties give 0 and the
		/// string ones give null.
		/// </summary>
		public int								ROOM_ID					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ROOM_ID;}}
		public string							ROOM_NAME				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ROOM_NAME;}}
		public string							ROOM_NAME_KEY			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ROOM_NAME_KEY;}}
		public int								ROOM_FLAG				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ROOM_FLAG;}}
		public string							GUN_LIST				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _GUN_LIST;}}
		public int								GUN_MAXSCORE			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _GUN_MAXSCORE;}}
		public int								PUT_SCORE_MIN				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _PUT_SCORE_MIN;}}
		public int								LEVEL					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _LEVEL;}}
		public float							FACTOR					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _FACTOR;}}
		public int								PUT_SCORE_REVISE			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _PUT_SCORE_REVISE;}}
		public float							EXPLOIT_RATIO			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _EXPLOIT_RATIO;}}
		public int								HORIZON_RATE			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _HORIZON_RATE;}}
		public string							OPEN_TIMES				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _OPEN_TIMES;}}
		public int								OPEN_DURATION			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _OPEN_DURATION;}}
		public int								OPEN_INTERVAL			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _OPEN_INTERVAL;}}
		public int								COIN_DOWN_THRESHOLD			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _COIN_DOWN_THRESHOLD;}}
		public int								CHALLENGE_COUNT			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _CHALLENGE_COUNT;}}
		public int								TAX_TYPEID			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _TAX_TYPEID;}}
		public int								TAX_ITEM_0			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _TAX_ITEM_0;}}
		public int								TAX_ITEM_1			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _TAX_ITEM_1;}}
		public int								STAYTIME_UP_THRESHOLD			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _STAYTIME_UP_THRESHOLD;}}
		public int								BULLET_UP_THRESHOLD			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _BULLET_UP_THRESHOLD;}}
		public string							SceneID					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _SceneID;}}
		public int								FIELD2					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _FIELD2;}}
		public string							FIELD3					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _FIELD3;}}
		public string							FIELD3_KEY					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _FIELD3_KEY;}}
		public int								ENABLE					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _ENABLE;}}
		public string							NOTE					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _NOTE;}}
		public int								CELL_RATE				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _CELL_RATE;}}
		public string							INTOROOM_UPLIMIT				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _INTOROOM_UPLIMIT;}}
		public string							BasicOnline				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _BasicOnline;}}
		public string							TALENT					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _TALENT;}}
		public int								SETTLE_INTERVAL			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _SETTLE_INTERVAL;}}
		public int								SIGNUP_DURATION				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _SIGNUP_DURATION;}}
		public int								READY_DURATION				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _READY_DURATION;}}
		public int								GAME_DURATION			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _GAME_DURATION;}}
		public string							NUM_LIMIT				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _NUM_LIMIT;}}
		public string							OPEN_WEEK_DAY			{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _OPEN_WEEK_DAY;}}
		public string							OPEN_DATE				{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _OPEN_DATE;}}
		public string							icon					{[MethodImplAttribute(MethodImplOptions.NoInlining)] get	{return _icon;}}


		/// <summary>
		/// Reads the forty keys in declaration order, the same order ItemDefine follows. Every
		/// field goes in as an out argument, so getJsonData must assign it before returning
		/// normally. A completed init therefore overwrites all forty fields and keeps nothing from
		/// an earlier row.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void init(LitJson.JsonData data)
		{

			if(true)
			{
				// ROOM_ID is an int under the same key that tDictReward reads, so a reward row's
				// ROOM_ID and this one can be compared directly.
				CParseJsonData.getJsonData(data, "ROOM_ID", out _ROOM_ID);
				CParseJsonData.getJsonData(data, "ROOM_NAME", out _ROOM_NAME);
				CParseJsonData.getJsonData(data, "ROOM_NAME_KEY", out _ROOM_NAME_KEY);
				CParseJsonData.getJsonData(data, "ROOM_FLAG", out _ROOM_FLAG);
				CParseJsonData.getJsonData(data, "GUN_LIST", out _GUN_LIST);
				CParseJsonData.getJsonData(data, "GUN_MAXSCORE", out _GUN_MAXSCORE);
				CParseJsonData.getJsonData(data, "PUT_SCORE_MIN", out _PUT_SCORE_MIN);
				CParseJsonData.getJsonData(data, "LEVEL", out _LEVEL);
				CParseJsonData.getJsonData(data, "FACTOR", out _FACTOR);
				CParseJsonData.getJsonData(data, "PUT_SCORE_REVISE", out _PUT_SCORE_REVISE);
				CParseJsonData.getJsonData(data, "EXPLOIT_RATIO", out _EXPLOIT_RATIO);
				CParseJsonData.getJsonData(data, "HORIZON_RATE", out _HORIZON_RATE);
				CParseJsonData.getJsonData(data, "OPEN_TIMES", out _OPEN_TIMES);
				CParseJsonData.getJsonData(data, "OPEN_DURATION", out _OPEN_DURATION);
				CParseJsonData.getJsonData(data, "OPEN_INTERVAL", out _OPEN_INTERVAL);
				CParseJsonData.getJsonData(data, "COIN_DOWN_THRESHOLD", out _COIN_DOWN_THRESHOLD);
				CParseJsonData.getJsonData(data, "CHALLENGE_COUNT", out _CHALLENGE_COUNT);
				CParseJsonData.getJsonData(data, "TAX_TYPEID", out _TAX_TYPEID);
				CParseJsonData.getJsonData(data, "TAX_ITEM_0", out _TAX_ITEM_0);
				CParseJsonData.getJsonData(data, "TAX_ITEM_1", out _TAX_ITEM_1);
				CParseJsonData.getJsonData(data, "STAYTIME_UP_THRESHOLD", out _STAYTIME_UP_THRESHOLD);
				CParseJsonData.getJsonData(data, "BULLET_UP_THRESHOLD", out _BULLET_UP_THRESHOLD);
				CParseJsonData.getJsonData(data, "SceneID", out _SceneID);
				CParseJsonData.getJsonData(data, "FIELD2", out _FIELD2);
				CParseJsonData.getJsonData(data, "FIELD3", out _FIELD3);
				CParseJsonData.getJsonData(data, "FIELD3_KEY", out _FIELD3_KEY);
				CParseJsonData.getJsonData(data, "ENABLE", out _ENABLE);
				CParseJsonData.getJsonData(data, "NOTE", out _NOTE);
				CParseJsonData.getJsonData(data, "CELL_RATE", out _CELL_RATE);
				CParseJsonData.getJsonData(data, "INTOROOM_UPLIMIT", out _INTOROOM_UPLIMIT);
				// Key strings are passed exactly as written. Most are upper case, but SceneID,
				// BasicOnline and icon are not, and changing any key here changes which value is
				// looked up.
				CParseJsonData.getJsonData(data, "BasicOnline", out _BasicOnline);
				CParseJsonData.getJsonData(data, "TALENT", out _TALENT);
				CParseJsonData.getJsonData(data, "SETTLE_INTERVAL", out _SETTLE_INTERVAL);
				CParseJsonData.getJsonData(data, "SIGNUP_DURATION", out _SIGNUP_DURATION);
				CParseJsonData.getJsonData(data, "READY_DURATION", out _READY_DURATION);
				CParseJsonData.getJsonData(data, "GAME_DURATION", out _GAME_DURATION);
				CParseJsonData.getJsonData(data, "NUM_LIMIT", out _NUM_LIMIT);
				CParseJsonData.getJsonData(data, "OPEN_WEEK_DAY", out _OPEN_WEEK_DAY);
				CParseJsonData.getJsonData(data, "OPEN_DATE", out _OPEN_DATE);
				CParseJsonData.getJsonData(data, "icon", out _icon);
			}
		}

		/// <summary>
		/// ItemDefine mirrors init: value n is the key read at position n, counting from 0, and its
		/// Description carries that exact key string. For example, FACTOR = 8 is the ninth read,
		/// with key FACTOR.
		/// </summary>
		public enum ItemDefine
		{
			[Description("ROOM_ID")]
			ROOM_ID = 0,
			[Description("ROOM_NAME")]
			ROOM_NAME = 1,
			[Description("ROOM_NAME_KEY")]
			ROOM_NAME_KEY = 2,
			[Description("ROOM_FLAG")]
			ROOM_FLAG = 3,
			[Description("GUN_LIST")]
			GUN_LIST = 4,
			[Description("GUN_MAXSCORE")]
			GUN_MAXSCORE = 5,
			[Description("PUT_SCORE_MIN")]
			PUT_SCORE_MIN = 6,
			[Description("LEVEL")]
			LEVEL = 7,
			[Description("FACTOR")]
			FACTOR = 8,
			[Description("PUT_SCORE_REVISE")]
			PUT_SCORE_REVISE = 9,
			[Description("EXPLOIT_RATIO")]
			EXPLOIT_RATIO = 10,
			[Description("HORIZON_RATE")]
			HORIZON_RATE = 11,
			[Description("OPEN_TIMES")]
			OPEN_TIMES = 12,
			[Description("OPEN_DURATION")]
			OPEN_DURATION = 13,
			[Description("OPEN_INTERVAL")]
			OPEN_INTERVAL = 14,
			[Description("COIN_DOWN_THRESHOLD")]
			COIN_DOWN_THRESHOLD = 15,
			[Description("CHALLENGE_COUNT")]
			CHALLENGE_COUNT = 16,
			[Description("TAX_TYPEID")]
			TAX_TYPEID = 17,
			[Description("TAX_ITEM_0")]
			TAX_ITEM_0 = 18,
			[Description("TAX_ITEM_1")]
			TAX_ITEM_1 = 19,
			[Description("STAYTIME_UP_THRESHOLD")]
			STAYTIME_UP_THRESHOLD = 20,
			[Description("BULLET_UP_THRESHOLD")]
			BULLET_UP_THRESHOLD = 21,
			/// <summary>
			/// SceneID = 22 names this class's string column. It is not the int column of
			/// tDictScene.ItemDefine, where SceneID is 0.
			/// </summary>
			[Description("SceneID")]
			SceneID = 22,
			[Description("FIELD2")]
			FIELD2 = 23,
			[Description("FIELD3")]
			FIELD3 = 24,
			[Description("FIELD3_KEY")]
			FIELD3_KEY = 25,
			[Description("ENABLE")]
			ENABLE = 26,
			[Description("NOTE")]
			NOTE = 27,
			[Description("CELL_RATE")]
			CELL_RATE = 28,
			[Description("INTOROOM_UPLIMIT")]
			INTOROOM_UPLIMIT = 29,
			[Description("BasicOnline")]
			BasicOnline = 30,
			[Description("TALENT")]
			TALENT = 31,
			[Description("SETTLE_INTERVAL")]
			SETTLE_INTERVAL = 32,
			[Description("SIGNUP_DURATION")]
			SIGNUP_DURATION = 33,
			[Description("READY_DURATION")]
			READY_DURATION = 34,
			[Description("GAME_DURATION")]
			GAME_DURATION = 35,
			[Description("NUM_LIMIT")]
			NUM_LIMIT = 36,
			[Description("OPEN_WEEK_DAY")]
			OPEN_WEEK_DAY = 37,
			[Description("OPEN_DATE")]
			OPEN_DATE = 38,
			/// <summary>
			/// icon = 39 closes the list at forty members for forty fields. Keeping count and order
			/// equal means a new column needs a field, a property, a read in init and a member
			/// here.
			/// </summary>
			[Description("icon")]
			icon = 39,
		}
	}
}
