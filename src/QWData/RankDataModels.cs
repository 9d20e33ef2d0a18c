/*
 * Holds rank results for display. A new model starts with MyRank 0, so HasData is true until
 * ClearData sets -1.
 */
using UnityEngine;
using System.Collections.Generic;

namespace QWData
{
	public partial class RankDataModel 
	{
		public int MyRank { get; set; }
		public List<object> RankDataCellList = new List<object>();

		public void ClearData()
		{
			MyRank = -1;
			RankDataCellList.Clear ();
		}

		public bool HasData()
		{
			return MyRank >= 0;
		}
	}

	public class RankDataCellModel
	{
		public int Rank { get; set; }
		public string Nick { get; set; }
		public long Score { get; set; }
	}
}
