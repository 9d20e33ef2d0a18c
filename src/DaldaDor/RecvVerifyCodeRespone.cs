/*
 * Reacts to the server's verify-code reply by raising a UI event that carries no data.
 */
using ValbeRo;
using FishStructs;
using QWData;

namespace DaldaDor
{
	public class RecvVerifyCodeRespone : RecvmsgBase
	{
		public RecvVerifyCodeRespone() { }

		protected override bool onRecv()
		{
			base.onRecv();
			
			EventSystem.sendEvent(Event_UI.recvExchangeVerifyCodeNotify,null);

			return true;
		}
	}
}
