/*
 * Holds one row of a dictionary table parsed from a LitJson object: init reads ten keys into
 * private fields, and get-only properties marked NoInlining expose them. The first five columns,
 * FormationID through Type, are ints, and the last five, Per through A_Velocity, are floats.
 * ItemDefine lists all ten, each with Description text equal to its key.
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
    public class tDictFormation : tDictBase
    {
        /// <summary>
        /// Values run from FormationID at 0 to A_Velocity at 9, following the field order.
        /// </summary>
        public enum ItemDefine
        {
            [Description("FormationID")]
            FormationID = 0,
            [Description("FormationIndex")]
            FormationIndex,
            [Description("FishID")]
            FishID,
            [Description("PathID")]
            PathID,
            [Description("Type")]
            Type,
            [Description("Per")]
            Per,
            [Description("Radius")]
            Radius,
            [Description("R_Velocity")]
            R_Velocity,
            [Description("Angle")]
            Angle,
            [Description("A_Velocity")]
            A_Velocity,

            //@add
        }    
        //~字典表数据ID得定义

        //字典表数据 start

        private int _FormationID ;
        /// <summary>
        /// Every row carries both FormationID and FormationIndex, but this class holds a single row
        /// and does not group rows that share a FormationID.
        /// </summary>
        public int FormationID { [MethodImpl(MethodImplOptions.NoInlining)] get { return _FormationID; } }

        private int _FormationIndex ;
        public int FormationIndex { [MethodImpl(MethodImplOptions.NoInlining)] get { return _FormationIndex; } }

        private int _FishID ;
        public int FishID { [MethodImpl(MethodImplOptions.NoInlining)] get { return _FishID; } }

        private int _PathID ;
        public int PathID { [MethodImpl(MethodImplOptions.NoInlining)] get { return _PathID; } }

        private int _Type ;
        public int Type { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Type; } }

        /// <summary>
        /// Per and the four values after it use the float overload of getJsonData, which is picked
        /// by the type of the out field.
        /// </summary>
        private float _Per ;
        public float Per { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Per; } }

        private float _Radius ;
        public float Radius { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Radius; } }

        private float _R_Velocity ;
        public float R_Velocity { [MethodImpl(MethodImplOptions.NoInlining)] get { return _R_Velocity; } }

        private float _Angle ;
        public float Angle { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Angle; } }

        private float _A_Velocity ;
        public float A_Velocity { [MethodImpl(MethodImplOptions.NoInlining)] get { return _A_Velocity; } }

        //~字典表数据 end

        //字典表公用部分 更新数据定义 start
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(JsonData data) 
        {
			// Each call assigns its out field on a normal return, so calling init twice replaces
			// every value. The keys, including the underscored R_Velocity and A_Velocity, are
			// passed exactly as written, so renaming a string here changes which key is looked up.
			CParseJsonData.getJsonData(data, "FormationID", out _FormationID);
			CParseJsonData.getJsonData(data, "FormationIndex", out _FormationIndex);
			CParseJsonData.getJsonData(data, "FishID", out _FishID);
			CParseJsonData.getJsonData(data, "PathID", out _PathID);
			CParseJsonData.getJsonData(data, "Type", out _Type);
			CParseJsonData.getJsonData(data, "Per", out _Per);
			CParseJsonData.getJsonData(data, "Radius", out _Radius);
			CParseJsonData.getJsonData(data, "R_Velocity", out _R_Velocity);
			CParseJsonData.getJsonData(data, "Angle", out _Angle);
			CParseJsonData.getJsonData(data, "A_Velocity", out _A_Velocity);
        }
        //~字典表公用部分 更新数据定义 start
	}
}
