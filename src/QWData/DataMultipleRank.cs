using UnityEngine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ValbeRo;


namespace QWData
{
	/// <summary>
	/// 排行榜条目数据
	/// </summary>
	public class MultipleRankCellInfo
	{
		/// <summary>
		/// 排行榜类型
		/// </summary>
		public MULTIPLE_RANK_TYPE rankType;

		/// <summary>
		/// 排名
		/// </summary>
		public int rank;

		/// <summary>
		/// 账号
		/// </summary>
		public int uin;

		/// <summary>
		/// 名字
		/// </summary>
		public string name;

		/// <summary>
		/// 头像
		/// </summary>
		public string headName;

		/// <summary>
		/// 积分
		/// </summary>
		public long score;

		/// <summary>
		/// Vip等级
		/// </summary>
		public int vipLevel;

		/// <summary>
		/// 个性签名
		/// </summary>
		public string signature;

		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// 构造函数
		/// </summary>
		public MultipleRankCellInfo()
		{
		}
	}

	/// <summary>
	/// 财富榜数据
	/// </summary>
	public class WealthRankData
	{
		/// <summary>
		/// 我的排名
		/// </summary>
		public int myRank;

		/// <summary>
		/// 财富榜类型
		/// </summary>
		public MULTIPLE_RANK_TYPE type;

		/// <summary>
		/// 财富榜列表
		/// </summary>
		public List<MultipleRankCellInfo> rankInfoList = new List<MultipleRankCellInfo>();
	}

	/// <summary>
	/// 综合排行榜数据
	/// </summary>
	public class DataMultipleRank : DataModule<DataMultipleRank>
		
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// 构造函数
		/// </summary>
		public DataMultipleRank()		
		{
			
		}
	}
}
