/*
 * Holds one row of a dictionary table read from a LitJson object, eighteen columns in all. init
 * copies each key into a private field through the CParseJsonData.getJsonData overload that
 * matches the field's type. Get-only properties, marked NoInlining like init, return the stored
 * values. ItemDefine lists the same eighteen columns with matching Description keys. The types are
 * mixed: Name, Score, Target, Res and Icon are strings, radius is the one float, and the rest are
 * ints.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using System.ComponentModel;
using LitJson;
using System.Runtime.CompilerServices;

namespace LanvoVex
{
    // 字典表数据ID得定义
    public class tDictFish : tDictBase
    {
        public enum ItemDefine
        {
            [Description("FishTypeID")]
            FishTypeID = 0,
            [Description("Name")]
            Name,
            [Description("NAME_KEY")]
            NAME_KEY,
            [Description("Type")]
            Type,
            [Description("Source")]
            Source,
            [Description("Num")]
            Num,
            [Description("Score")]
            Score,
            [Description("DynScore")]
            DynScore,
            [Description("Target")]
            Target,
            [Description("Res")]
            Res,
            [Description("Icon")]
            Icon,
            [Description("BaseScore")]
            BaseScore,
            [Description("CycleType")]
            CycleType,
            [Description("Cut")]
            Cut,
            [Description("radius")]
            radius,
            [Description("KILLBYBOMB")]
            KILLBYBOMB,
            [Description("RealScore_0")]
            RealScore_0,
            [Description("RealScore_1")]
            RealScore_1,        

            //@add
        }
        //~字典表数据ID得定义

        //字典表数据 start

        private int _FishTypeID ;
        public int FishTypeID { [MethodImpl(MethodImplOptions.NoInlining)] get { return _FishTypeID; } }

        private string _Name ;
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Name; } }

        /// <summary>
        /// NAME_KEY is an int held apart from the string Name; the two are read from different
        /// keys, and nothing in this class relates them.
        /// </summary>
        private int _NAME_KEY ;
        public int NAME_KEY { [MethodImpl(MethodImplOptions.NoInlining)] get { return _NAME_KEY; } }

        private int _Type ;
        public int Type { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Type; } }

        private int _Source ;
        public int Source { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Source; } }

        private int _Num ;
        public int Num { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Num; } }

        /// <summary>
        /// Score is stored as a string, while BaseScore, DynScore, RealScore_0 and RealScore_1 are
        /// ints. Score is therefore returned as raw text, with no numeric parsing done in this
        /// class.
        /// </summary>
        private string _Score ;
        public string Score { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Score; } }

        private int _DynScore ;
        public int DynScore { [MethodImpl(MethodImplOptions.NoInlining)] get { return _DynScore; } }

        private string _Target ;
        public string Target { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Target; } }

        private string _Res ;
        public string Res { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Res; } }

        private string _Icon ;
        public string Icon { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Icon; } }

        private int _BaseScore ;
        public int BaseScore { [MethodImpl(MethodImplOptions.NoInlining)] get { return _BaseScore; } }

        private int _CycleType ;
        public int CycleType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CycleType; } }

        private int _Cut ;
        public int Cut { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Cut; } }

        /// <summary>
        /// radius is the only float column in this table. Its key is lowercase, unlike Radius in
        /// tDictFormation, and the lookup passes it exactly in that case.
        /// </summary>
        private float _radius ;
        public float radius { [MethodImpl(MethodImplOptions.NoInlining)] get { return _radius; } }

        private int _KILLBYBOMB ;
        public int KILLBYBOMB { [MethodImpl(MethodImplOptions.NoInlining)] get { return _KILLBYBOMB; } }

        private int _RealScore_0;
        public int RealScore_0 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _RealScore_0; } }

        private int _RealScore_1;
        public int RealScore_1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return _RealScore_1; } }

        //~字典表数据 end

        //字典表公用部分 更新数据定义 start
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(JsonData data) 
        {
			// Every field is an out argument, so each one is assigned whenever its call returns
			// normally. A repeated init overwrites all eighteen fields, and an exception partway
			// through leaves the later fields as they were. The calls follow the enum's order, but
			// no stored value depends on another.
			CParseJsonData.getJsonData(data, "FishTypeID", out _FishTypeID);
			CParseJsonData.getJsonData(data, "Name", out _Name);
			CParseJsonData.getJsonData(data, "NAME_KEY", out _NAME_KEY);
			CParseJsonData.getJsonData(data, "Type", out _Type);
			CParseJsonData.getJsonData(data, "Source", out _Source);
			CParseJsonData.getJsonData(data, "Num", out _Num);
			CParseJsonData.getJsonData(data, "Score", out _Score);
			CParseJsonData.getJsonData(data, "DynScore", out _DynScore);
			CParseJsonData.getJsonData(data, "Target", out _Target);
			CParseJsonData.getJsonData(data, "Res", out _Res);
			CParseJsonData.getJsonData(data, "Icon", out _Icon);
			CParseJsonData.getJsonData(data, "BaseScore", out _BaseScore);
			CParseJsonData.getJsonData(data, "CycleType", out _CycleType);
			CParseJsonData.getJsonData(data, "Cut", out _Cut);
			CParseJsonData.getJsonData(data, "radius", out _radius);
			CParseJsonData.getJsonData(data, "KILLBYBOMB", out _KILLBYBOMB);
			CParseJsonData.getJsonData(data, "RealScore_0", out _RealScore_0);
			CParseJsonData.getJsonData(data, "RealScore_1", out _RealScore_1);
        }
        //~字典表公用部分 更新数据定义 start
	}
}
