/*
 * Defines the network message classes that turn game requests and responses into bytes and back
 * through a ByteArray buffer. Every message derives from MsgHead, which writes a 16-byte header
 * first (length, protocol id, CRC64 check value), then the subclass writes its body fields, and
 * packTail patches the final length and checksum into that header. Decoding runs the reverse path:
 * getHeader reads the three header fields, then each subclass reads its fields in exactly the
 * order it wrote them. Some request classes preset protocol_id in their constructor; response
 * classes offer a byte[] constructor that decodes at once.
 */
using UnityEngine;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace FishStructs
{
    /// <summary>
    /// Base of every message; its three fields form the header and always occupy the first bytes of
    /// a packed buffer, which is why packTail can patch them at fixed offsets.
    /// </summary>
    public class MsgHead
    {
        /// <summary>
        /// Total packed size in bytes, header included; packTail overwrites whatever value it held
        /// before packing.
        /// </summary>
        public uint data_len;
        public uint protocol_id;
        /// <summary>
        /// CRC64 of the packed buffer, computed in packTail after the length has been patched in.
        /// </summary>
        public UInt64 check_data;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public virtual void packData( ByteArray ba )
        {
            // With no body, the packed message is only the header, so data_len comes out as 4 + 4
            // + 8 = 16, assuming ByteArray writes uint and UInt64 at their natural sizes.
            packHeader( ba );
            packTail( ba );
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public virtual void getData( ByteArray ba )
        {
            // Reads only the three header fields; the values are stored as read and nothing here
            // compares them with the buffer's actual size or checksum.
            getHeader( ba );
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        protected void packHeader( ByteArray ba )
        {
            // The for(;;) with a break at the end runs its body exactly once; the same shape
            // recurs in every method below.
            for ( ; ; )
            {
                {
                    // This write order fixes the header layout used by packTail: data_len at
                    // offset 0, protocol_id at 4, check_data at 8.
                    ba.write( data_len );
                    ba.write( protocol_id );
                    ba.write( check_data );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        protected void packTail( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    // ba.size is read after all body fields are written, so it counts header plus
                    // body; for AcceptTaskRequest that is 16 + 4 + 4 = 24. This also requires ba
                    // to hold only this message, starting at offset 0.
                    data_len = (uint)( ba.size );
                    // Overwrites the placeholder length written by packHeader at offset 0, so this
                    // must run after the body is complete.
                    ba.update( data_len, 0 );
                    // The CRC covers the whole buffer, including the length just patched in and
                    // the check_data slot still holding the value packHeader wrote there, so that
                    // slot's content at this moment is part of the checksum.
                    check_data = Crc64.CRC64.Compute( ba.getBytes() );
                    // Offset 8 is just past data_len and protocol_id, where packHeader placed
                    // check_data.
                    ba.update( check_data, 8 );
                }
                break;
            }
        }

    [MethodImpl(MethodImplOptions.NoInlining)]

        protected void getHeader( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    // Read order must mirror packHeader exactly, since the buffer carries no field
                    // tags.
                    ba.read( ref data_len );
                    ba.read( ref protocol_id );
                    ba.read( ref check_data );
                }
                break;
            }
        }

    }

    /// <summary>
    /// No constructor sets protocol_id here, so it stays 0 unless the caller assigns it before
    /// packing.
    /// </summary>
    public class AcceptTaskRequest : MsgHead
    {
        public uint uin;
        public uint task_id;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    // Body fields go between packHeader and packTail so that the length and CRC
                    // computed in packTail include them.
                    packHeader( ba );
                    ba.write( uin );
                    ba.write( task_id );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    // Fields are read in the same order packData wrote them; reordering either
                    // side misaligns every later field.
                    getHeader( ba );
                    ba.read( ref uin );
                    ba.read( ref task_id );
                }
                break;
            }
        }

    }

    public class AccessBankCoinRequest : MsgHead
    {
        /// <summary>
        /// Presets protocol_id so a freshly built request carries its message type without the
        /// caller setting it.
        /// </summary>
        public AccessBankCoinRequest() { protocol_id = (uint)MsgType.ACCESS_BANK_COIN_REQUEST; }
        public uint uin;
        public uint coin_num;
        public uint flag;
        public string passwd;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( uin );
                    ba.write( coin_num );
                    ba.write( flag );
                    // passwd goes through ByteArray's string overload, so its size on the wire
                    // depends on that encoding rather than a fixed width.
                    ba.write( passwd );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref uin );
                    ba.read( ref coin_num );
                    ba.read( ref flag );
                    ba.read( ref passwd );
                }
                break;
            }
        }

    }

    public class AccessBankCoinRespone : MsgHead
    {
        public AccessBankCoinRespone() { }
        /// <summary>
        /// Decodes immediately: data must start with the 16-byte header followed by uin, coin and
        /// bank_coin in that order.
        /// </summary>
        public AccessBankCoinRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public uint coin;
        public uint bank_coin;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( uin );
                    ba.write( coin );
                    ba.write( bank_coin );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref uin );
                    ba.read( ref coin );
                    ba.read( ref bank_coin );
                }
                break;
            }
        }

    }

    public class AccountALMSInfoRequest : MsgHead
    {
        /// <summary>
        /// Presets protocol_id; the body is a single uin, giving a packed length of 16 + 4 = 20.
        /// </summary>
        public AccountALMSInfoRequest() { protocol_id = (uint)MsgType.ACCOUNTALMSINFOREQUEST; }
        public uint uin;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( uin );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref uin );
                }
                break;
            }
        }

    }

    public class AccountALMSInfoRespone : MsgHead
    {
        public AccountALMSInfoRespone() { }
        /// <summary>
        /// Builds the response straight from received bytes via getData.
        /// </summary>
        public AccountALMSInfoRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint alms;
        public uint money;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( alms );
                    ba.write( money );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref alms );
                    ba.read( ref money );
                }
                break;
            }
        }

    }

    public class AccountALMSRequest : MsgHead
    {
        public AccountALMSRequest() { protocol_id = (uint)MsgType.ACCOUNTALMSREQUEST; }
        public uint uin;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( uin );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref uin );
                }
                break;
            }
        }

    }

    /// <summary>
    /// Unlike AccountALMSInfoRespone, there is no byte[] constructor and no protocol_id preset;
    /// decoding goes through getData on a ByteArray.
    /// </summary>
    public class AccountALMSRespone : MsgHead
    {
        public uint alms;
        public uint money;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( alms );
                    ba.write( money );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref alms );
                    ba.read( ref money );
                }
                break;
            }
        }

    }

    public class AccountRespone : MsgHead
    {
        public AccountRespone() { }
        public AccountRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Values of type: which balance number holds.
        /// </summary>
        public enum ENUM_TYPE
        {
            ENUM_COIN = 1,      //金币
            ENUM_BANKCOIN = 2,  //保险箱金币
        }

        public uint uin;
        /// <summary>
        /// Holds an ENUM_TYPE value as a plain uint; getData stores whatever number arrives without
        /// checking it against the enum.
        /// </summary>
        public uint type;
        public uint number;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( uin );
                    ba.write( type );
                    ba.write( number );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref uin );
                    ba.read( ref type );
                    ba.read( ref number );
                }
                break;
            }
        }

    }

    public class ActivityListRequest : MsgHead
    {
        public ActivityListRequest() { protocol_id = (uint)MsgType.ACTIVITY_LIST_REQUEST; }
        public uint uin;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( uin );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref uin );
                }
                break;
            }
        }

    }

    public class ActivityListRespone : MsgHead
    {
        public ActivityListRespone() { }
        public ActivityListRespone(byte[] data) { getData(new ByteArray(data)); }

        /// <summary>
        /// Initialised at declaration so getData can Add to it, including when called from the
        /// byte[] constructor.
        /// </summary>
        public List<ActivityList> acti_list = new List<ActivityList>();

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    // A uint count precedes the elements so getData knows how many to read; an
                    // empty list packs as just this count.
                    ba.write( (uint)( acti_list.Count ) );

                    // Each element is written as four fields back to back with no per-element
                    // length, so the reader must use this same field order.
                    foreach ( ActivityList each_acti_list in acti_list )
                    {
                        ba.write( each_acti_list.type );
                        ba.write( each_acti_list.type_id );
                        ba.write( each_acti_list.title );
                        ba.write( each_acti_list.priority );
                    }
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );

                    // The count is read first; a count of 0 skips the loop and leaves the list
                    // unchanged.
                    uint acti_list_List_Count = 0;
                    ba.read( ref acti_list_List_Count );

                    // Entries are appended to whatever acti_list already holds, so decoding twice
                    // into the same object doubles the list.
                    for ( uint acti_list_uint = 0; acti_list_uint < acti_list_List_Count; acti_list_uint++ )
                    {
                        // A fresh ActivityList per entry keeps each list item a separate object
                        // filled by the ref reads.
                        ActivityList each_acti_list = new ActivityList();
                        ba.read( ref each_acti_list.type );
                        ba.read( ref each_acti_list.type_id );
                        ba.read( ref each_acti_list.title );
                        ba.read( ref each_acti_list.priority );

                        acti_list.Add( each_acti_list );
                    }
                }
                break;
            }
        }

    }

    public class AddFriendRequest : MsgHead
    {
        public uint uin;
        /// <summary>
        /// f_type is a signed int, unlike the unsigned fields around it, so the int overloads of
        /// write and read are used for it.
        /// </summary>
        public int f_type;
        public uint f_uin;
        public string f_name;

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    ba.write( uin );
                    ba.write( f_type );
                    ba.write( f_uin );
                    ba.write( f_name );
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );
                    ba.read( ref uin );
                    ba.read( ref f_type );
                    ba.read( ref f_uin );
                    ba.read( ref f_name );
                }
                break;
            }
        }

    }

    public class AddFriendRespone : MsgHead
    {
        /// <summary>
        /// Initialised at declaration so getData can append decoded entries directly.
        /// </summary>
        public List<FriendInfo> friend_list = new List<FriendInfo>();

    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void packData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    packHeader( ba );
                    // Count prefix, as in ActivityListRespone; the reader loops exactly this many
                    // times.
                    ba.write( (uint)( friend_list.Count ) );

                    foreach ( FriendInfo each_friend_list in friend_list )
                    {
                        // Five fields per friend in fixed order; getData below must read them in
                        // this same sequence.
                        ba.write( each_friend_list.f_type );
                        ba.write( each_friend_list.f_uin );
                        ba.write( each_friend_list.f_name );
                        ba.write( each_friend_list.today_gift );
                        ba.write( each_friend_list.f_icon );
                    }
                    packTail( ba );
                }
                break;
            }
        }


    [MethodImpl(MethodImplOptions.NoInlining)]

        public override void getData( ByteArray ba )
        {
            for ( ; ; )
            {
                {
                    getHeader( ba );

                    uint friend_list_List_Count = 0;
                    ba.read( ref friend_list_List_Count );

                    // Appends to friend_list rather than replacing it, so existing entries stay
                    // ahead of the decoded ones.
                    for ( uint friend_list_uint = 0; friend_list_uint < friend_list_List_Count; friend_list_uint++ )
                    {
                        FriendInfo each_friend_list = new FriendInfo();
                        ba.read( ref each_friend_list.f_type );
                        ba.read( ref each_friend_list.f_uin );
                        ba.read( ref each_friend_list.f_name );
                        ba.read( ref each_friend_list.today_gift );
                        ba.read( ref each_friend_list.f_icon );

                        friend_list.Add( each_friend_list );
                    }
                }
                break;
            }
        }

    }

}
