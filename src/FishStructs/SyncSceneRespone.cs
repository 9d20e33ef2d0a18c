/*
 * Describes a scene as roomId, sceneId, status and usetime, then a uint count and one fishid per
 * FishData entry, between header and tail; getData reads back the same sequence.
 */
namespace FishStructs {
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class SyncSceneRespone : MsgHead {
	public SyncSceneRespone() { }
	public SyncSceneRespone(byte[] data) { getData(new ByteArray(data)); }


	public uint roomId ;
	public uint sceneId ;
	public int status ;
	public uint usetime ;
	public List<FishData> fishdata = new List<FishData>();

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		ba.write(roomId);
		ba.write(sceneId);
		ba.write(status);
		ba.write(usetime);
		// Each entry contributes only its fishid; for example, two fish write a count of 2
		// followed by two fishid values.
		uint cnt_ = (uint)fishdata.Count;
		ba.write(cnt_);
		foreach (FishData itm_ in fishdata) {
			ba.write(itm_.fishid);
		}
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		uint cnt_ = default(uint);
		getHeader(ba);
		ba.read(ref roomId);
		ba.read(ref sceneId);
		ba.read(ref status);
		ba.read(ref usetime);
		ba.read(ref cnt_);
		// Entries are added to the existing list, so the byte-array constructor yields exactly the
		// encoded fish, while reusing an instance accumulates them.
		for (uint i = 0; i < cnt_; i++) {
			FishData itm_ = new FishData();
			ba.read(ref itm_.fishid);
			fishdata.Add(itm_);
		}
	}

}

}
