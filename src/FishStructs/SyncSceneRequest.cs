/*
 * Asks for the scene state of a player's room and table, writing uin, roomId and tableId between
 * header and tail and reading them back in that order.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class SyncSceneRequest : MsgHead {
	/// <summary>
	/// Presets protocol_id to SYNC_SCENE_REQUEST for every new instance.
	/// </summary>
	public SyncSceneRequest() { protocol_id = (uint)MsgType.SYNC_SCENE_REQUEST; }

	public uint uin ;
	public uint roomId ;
	public uint tableId ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(uin);
		ba.write(roomId);
		ba.write(tableId);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref uin);
		ba.read(ref roomId);
		ba.read(ref tableId);
	}

}

}
