/*
 * Holds one row of the task table as read-only values. init passes a LitJson JsonData row to
 * CParseJsonData.getJsonData for thirteen column keys, and each call writes into a private field
 * through out. Seven columns are ints and six are strings; the field type decides which overload
 * parses each one. Getters only return the fields, so values stay at 0 or "" until init runs and
 * change only on a later init. ItemDefine lists the same thirteen keys, in the same order, as
 * Description strings.
 */
using UnityEngine;
using LitJson;
using System.ComponentModel;

namespace LanvoVex
{
    //任务表
    public class tDictTask : tDictBase
    {
        //字典结构
        public enum ItemDefine
        {
            /// <summary>
            /// Each Description equals the key literal used in init, so a renamed column must be
            /// changed in both; values count from 0 for TASK_ID to 12 for SOURCE_STATUS.
            /// </summary>
            [Description("TASK_ID")]
            TASK_ID,                                                                                    // 任务ID
            [Description("ROOM_IDS")]
            ROOM_IDS,                                                                              // 任务场景ID
            [Description("NAME")]
            NAME,                                                                             // 任务名称
            [Description("NOTE")]
            NOTE,                                                                             // 任务描述
            [Description("STYLE")]
            STYLE,                                                                             // 任务类型
            [Description("PRE_TASKID")]
            PRE_TASKID,                                                                             // 前置任务ID
            /// <summary>
            /// TARGET_TYPE is parsed as an int but TARGET_VALUE as a string, so the value's text is
            /// not converted here.
            /// </summary>
            [Description("TARGET_TYPE")]
            TARGET_TYPE,                                                                             // 目标种类
            [Description("TARGET_VALUE")]
            TARGET_VALUE,                                                                             // 目标数值
            [Description("TASK_TIME")]
            TASK_TIME,                                                                             // 限时任务
            [Description("REWARD")]
            REWARD,                                                                      // 任务奖励
            [Description("LIVENESS")]
            LIVENESS,                                                                         // 活跃奖励
            /// <summary>
            /// SOURCE_VALUE is a string and SOURCE_STATUS an int, another paired column split
            /// across types.
            /// </summary>
            [Description("SOURCE_VALUE")]
            SOURCE_VALUE,                                                                  // 来源关联数值
            [Description("SOURCE_STATUS")]
            SOURCE_STATUS                                                                // 来源关联状态
        }

        //键值 | 任务ID

        private int _TASK_ID = 0;

        /// <summary>
        /// No setter exists, so TASK_ID reads 0 until init has loaded a row.
        /// </summary>
        public int TASK_ID
        {
            get { return _TASK_ID; }
        }
        //键值 | 任务场景ID                                                                              

        private string _ROOM_IDS = "";

        /// <summary>
        /// ROOM_IDS is kept as raw text; nothing here splits or converts it.
        /// </summary>
        public string ROOM_IDS
        {
            get { return _ROOM_IDS; }
        }
        //键值 | 任务名称                                                                             

        private string _NAME = "";

        public string NAME
        {
            get { return _NAME; }
        }
        //键值 | 任务描述                                                                             

        private string _NOTE = "";

        public string NOTE
        {
            get { return _NOTE; }
        }
        //键值 | 任务类型                                                                             

        private int _STYLE = 0;

        public int STYLE
        {
            get { return _STYLE; }
        }
        //键值 | 前置任务ID                                                                             

        private int _PRE_TASKID = 0;

        public int PRE_TASKID
        {
            get { return _PRE_TASKID; }
        }
        //键值 | 目标种类                                                                             

        private int _TARGET_TYPE = 0;

        public int TARGET_TYPE
        {
            get { return _TARGET_TYPE; }
        }
        //键值 | 目标数值                                                                             

        private string _TARGET_VALUE = "";

        public string TARGET_VALUE
        {
            get { return _TARGET_VALUE; }
        }
        //键值 | 限时任务                                                                      

        private int _TASK_TIME = 0;

        public int TASK_TIME
        {
            get { return _TASK_TIME; }
        }
        //键值 | 任务奖励                                                                         

        private string _REWARD = "";

        public string REWARD
        {
            get { return _REWARD; }
        }
        //键值 | 活跃奖励                                                                  

        private int _LIVENESS = 0;

        public int LIVENESS
        {
            get { return _LIVENESS; }
        }
        //键值 | 来源关联数值                                                                 

        private string _SOURCE_VALUE = "";

        public string SOURCE_VALUE
        {
            get { return _SOURCE_VALUE; }
        }
        //键值 | 来源关联状态                                                                

        private int _SOURCE_STATUS = 0;

        public int SOURCE_STATUS
        {
            get { return _SOURCE_STATUS; }
        }

        /// <summary>
        /// Overrides tDictBase.init and reads in enum order. Every field is an out argument, so
        /// each getJsonData call that returns normally replaces its old value, and a later init on
        /// the same object swaps in the new row's columns.
        /// </summary>
        public override void init(JsonData data)
        {
            // The int overload handles TASK_ID here, then STYLE, PRE_TASKID, TARGET_TYPE,
            // TASK_TIME, LIVENESS and SOURCE_STATUS below.
            CParseJsonData.getJsonData(data, "TASK_ID", out _TASK_ID);
            // The string overload handles ROOM_IDS, NAME, NOTE, TARGET_VALUE, REWARD and
            // SOURCE_VALUE.
            CParseJsonData.getJsonData(data, "ROOM_IDS", out _ROOM_IDS);
            CParseJsonData.getJsonData(data, "NAME", out _NAME);
            CParseJsonData.getJsonData(data, "NOTE", out _NOTE);
            CParseJsonData.getJsonData(data, "STYLE", out _STYLE);
            CParseJsonData.getJsonData(data, "PRE_TASKID", out _PRE_TASKID);
            CParseJsonData.getJsonData(data, "TARGET_TYPE", out _TARGET_TYPE);
            CParseJsonData.getJsonData(data, "TARGET_VALUE", out _TARGET_VALUE);
            CParseJsonData.getJsonData(data, "TASK_TIME", out _TASK_TIME);
            CParseJsonData.getJsonData(data, "REWARD", out _REWARD);
            CParseJsonData.getJsonData(data, "LIVENESS", out _LIVENESS);
            // SOURCE_VALUE and SOURCE_STATUS are the last two reads, matching the enum's final two
            // members.
            CParseJsonData.getJsonData(data, "SOURCE_VALUE", out _SOURCE_VALUE);
            CParseJsonData.getJsonData(data, "SOURCE_STATUS", out _SOURCE_STATUS);
        }
    }
}
