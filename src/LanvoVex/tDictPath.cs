/*
 * Holds one row of path data: an int PathID and six strings, Point1 to Point6. Unlike the other
 * classes here, it overrides init to fill its fields from a LitJson JsonData object, reading each
 * key whose name equals the property name. The getters only return loaded data after init has run.
 * Before that, PathID is 0 and every point is null.
 */
namespace LanvoVex
{
    using LitJson;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class tDictPath : tDictBase
    {
        /// <summary>
        /// Fields are declared in the same order in which init reads them and in which ItemDefine
        /// lists them.
        /// </summary>
        private int _PathID;
        private string _Point1;
        private string _Point2;
        private string _Point3;
        private string _Point4;
        private string _Point5;
        private string _Point6;

        public int PathID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PathID;
            }
        }

        public string Point1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Point1;
            }
        }

        public string Point2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Point2;
            }
        }

        public string Point3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Point3;
            }
        }

        public string Point4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Point4;
            }
        }

        public string Point5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Point5;
            }
        }

        public string Point6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Point6;
            }
        }

        /// <summary>
        /// This overrides tDictBase.init, so a caller holding a tDictBase reference to a tDictPath
        /// reaches this version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(JsonData data)
        {
            // Each field is passed as an out argument, so the value lands straight in the backing
            // field. The field's type, int here and string for the points, decides which kind of
            // value is read. Because an out parameter must be assigned before the call returns
            // normally, each of the seven fields is written on every completed init call.
            CParseJsonData.getJsonData(data, "PathID", out _PathID);
            CParseJsonData.getJsonData(data, "Point1", out _Point1);
            CParseJsonData.getJsonData(data, "Point2", out _Point2);
            CParseJsonData.getJsonData(data, "Point3", out _Point3);
            CParseJsonData.getJsonData(data, "Point4", out _Point4);
            CParseJsonData.getJsonData(data, "Point5", out _Point5);
            CParseJsonData.getJsonData(data, "Point6", out _Point6);
        }

        /// <summary>
        /// The Description strings match the JSON keys used in init. For example, ItemDefine.Point3
        /// (value 3) carries "Point3", the key read into _Point3.
        /// </summary>
        public enum ItemDefine
        {
            [Description("PathID")]
            PathID,
            [Description("Point1")]
            Point1,
            [Description("Point2")]
            Point2,
            [Description("Point3")]
            Point3,
            [Description("Point4")]
            Point4,
            [Description("Point5")]
            Point5,
            [Description("Point6")]
            Point6
        }
    }
}
