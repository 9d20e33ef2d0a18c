/*
 * Hall data module adding nothing beyond what DataModule<DataHall> provides.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace QWData
{
	public class DataHall : DataModule<DataHall>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataHall()
		{
		}
	}
}
