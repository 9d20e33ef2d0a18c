/*
 * Receive handler whose onRecv reports success without reading the message.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
	public class RecvBackpackItemInfo : RecvmsgBase
	{
		public RecvBackpackItemInfo() : base() { }

		protected override bool onRecv()
		{
			return true;
		}
	}
}
