/*
 * Decodes a package item count reply into a BackpackItemCountInfo and broadcasts it as the
 * recvBackpackItemCount event, which ItemsManager uses to fire the count callbacks waiting on that
 * type.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
	public class RecvBackpackItemCount : RecvmsgBase
	{
		public RecvBackpackItemCount() : base() { }

		protected override bool onRecv()
		{
			var reply = new protoQueryPackageItemNumResponse(msgdata);
			var data = new BackpackItemCountInfo();
			data.itemTypeId = reply.itemTypeId;
			data.itemCount = reply.num;
			EventSystem.sendEvent(Event_Commen.recvBackpackItemCount, data);
			return true;
		}
	}

}
