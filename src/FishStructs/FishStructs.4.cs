/*
 * Defines request and response messages for clan info, red-point status, clan-fund and
 * personal-fund withdrawals, and clan guarding, each deriving from MsgHead and moving its public
 * fields through a ByteArray. packData writes the header with packHeader, then the fields in a
 * fixed order, then packTail. getData reads the header with getHeader and then the same fields in
 * the same order, so the two methods must change together field by field. Lists go on the wire as
 * a uint count followed by each element's fields inline. Only protoGetRedPointStatusRequest sets
 * protocol_id in its constructor.
 */
using System.Collections.Generic;

namespace FishStructs
{
    /// <summary>
    /// Request carrying the asking user's uin and the clanId whose details are wanted.
    /// </summary>
    public class protoGetClanInfoRequest : MsgHead {
        public uint uin;
        public uint clanId;

        public override void packData(ByteArray ba) {
            packHeader(ba);
            ba.write(uin);
            ba.write(clanId);
            packTail(ba);
        }
            
        public override void getData(ByteArray ba) {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref clanId);
            
        }
    }
    /// <summary>
    /// Response with a result code, two top-level amounts and a list of ClanInfo records sent
    /// inline.
    /// </summary>
    public class protoGetClanInfoResponse : MsgHead {
        public int result;
        public uint fishcoin;
        public uint fund;
        public List<ClanInfo> infoList = new List<ClanInfo>();

        public override void packData(ByteArray ba) {
            packHeader(ba);
            ba.write(result);
            ba.write(fishcoin);
            ba.write(fund);
            // The element count goes out before the elements because getData uses it as its loop
            // bound. For example, 3 clans are written as the value 3 followed by 3 × 26 field
            // values.
            uint num_infoList = (uint)infoList.Count;
            ba.write(num_infoList);
            // The 26 fields are written in the same sequence that getData reads them. A field
            // added to ClanInfo must be inserted at the same position in both loops, or every
            // later value is read into the wrong member.
            foreach (ClanInfo app in infoList) {
                ba.write(app.clanId);
                ba.write(app.clanName);
                ba.write(app.clanImg);
                ba.write(app.passwd);
                ba.write(app.level);
                ba.write(app.elderId);
                ba.write(app.elderNick);
                ba.write(app.fishprice);
                ba.write(app.fishpriceMax);
                ba.write(app.fishpriceMin);
                ba.write(app.perRate);
                ba.write(app.perRateMax);
                ba.write(app.perRateMin);
                ba.write(app.fundPool);
                ba.write(app.totalRate);
                ba.write(app.num);
                ba.write(app.toplimit);
                ba.write(app.status);
                ba.write(app.active);
                ba.write(app.notice);
                ba.write(app.makeover);
                ba.write(app.disband);
                ba.write(app.getflag);
                ba.write(app.getMax);
                ba.write(app.fishVitality);
                ba.write(app.totalActive);
            }
            packTail(ba);
        }
            
        /// <summary>
        /// Decoded entries are appended to the existing infoList without clearing it first. Calling
        /// getData twice on one instance therefore leaves both sets of entries in the list.
        /// </summary>
        public override void getData(ByteArray ba) {
            uint num_infoList = 0;
            ClanInfo tmp_infoList=new ClanInfo();
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref fishcoin);
            ba.read(ref fund);
            ba.read(ref num_infoList);
            
            
            // With a count of 0 the loop body never runs, and infoList keeps whatever it already
            // held.
            for (uint n_infoList=0; n_infoList<num_infoList; n_infoList++) {
                // Each entry gets its own new ClanInfo, whose fields are then filled by ref before
                // it is added to the list.
                tmp_infoList = new ClanInfo();
                ba.read(ref tmp_infoList.clanId);
                ba.read(ref tmp_infoList.clanName);
                ba.read(ref tmp_infoList.clanImg);
                ba.read(ref tmp_infoList.passwd);
                ba.read(ref tmp_infoList.level);
                ba.read(ref tmp_infoList.elderId);
                ba.read(ref tmp_infoList.elderNick);
                ba.read(ref tmp_infoList.fishprice);
                ba.read(ref tmp_infoList.fishpriceMax);
                ba.read(ref tmp_infoList.fishpriceMin);
                ba.read(ref tmp_infoList.perRate);
                ba.read(ref tmp_infoList.perRateMax);
                ba.read(ref tmp_infoList.perRateMin);
                ba.read(ref tmp_infoList.fundPool);
                ba.read(ref tmp_infoList.totalRate);
                ba.read(ref tmp_infoList.num);
                ba.read(ref tmp_infoList.toplimit);
                ba.read(ref tmp_infoList.status);
                ba.read(ref tmp_infoList.active);
                ba.read(ref tmp_infoList.notice);
                ba.read(ref tmp_infoList.makeover);
                ba.read(ref tmp_infoList.disband);
                ba.read(ref tmp_infoList.getflag);
                ba.read(ref tmp_infoList.getMax);
                ba.read(ref tmp_infoList.fishVitality);
                ba.read(ref tmp_infoList.totalActive);
                infoList.Add(tmp_infoList);
            }
            
        }
    }
    public class protoGetRedPointStatusRequest : MsgHead {
        /// <summary>
        /// protocol_id is assigned from MsgType here, so it is set before packHeader runs in
        /// packData.
        /// </summary>
        public protoGetRedPointStatusRequest() { protocol_id = (uint)MsgType.GET_RED_POINT_STATUS_REQUEST; }
        public uint uin;

        public override void packData(ByteArray ba) {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }
            
        public override void getData(ByteArray ba) {
            getHeader(ba);
            ba.read(ref uin);
            
        }
    }
    public class protoGetRedPointStatusResponse : MsgHead {
        public protoGetRedPointStatusResponse() { }
        /// <summary>
        /// Parses raw bytes at construction by wrapping them in a ByteArray and calling getData.
        /// The field initializer for redPointStatus runs before this constructor body, so the list
        /// already exists when getData adds to it.
        /// </summary>
        public protoGetRedPointStatusResponse(byte[] data) { getData(new ByteArray(data)); }

        public List<RedPointInfo> redPointStatus = new List<RedPointInfo>();

        public override void packData(ByteArray ba) {
            packHeader(ba);
            uint num_redPointStatus = (uint)redPointStatus.Count;
            // Layout is the count followed by five values per entry. For example, 2 entries are
            // written as the value 2 and then 10 values.
            ba.write(num_redPointStatus);
            foreach (RedPointInfo app in redPointStatus) {
                ba.write(app.redPointType);
                ba.write(app.redPointId);
                ba.write(app.status);
                ba.write(app.clearFlag);
                ba.write(app.reserve);
            }
            packTail(ba);
        }
            
        public override void getData(ByteArray ba) {
            uint num_redPointStatus = 0;
            RedPointInfo tmp_redPointStatus=new RedPointInfo();
            getHeader(ba);
            ba.read(ref num_redPointStatus);
            
            
            // Reads exactly the five fields written per entry in packData, in the same order,
            // appending each RedPointInfo to redPointStatus.
            for (uint n_redPointStatus=0; n_redPointStatus<num_redPointStatus; n_redPointStatus++) {
                tmp_redPointStatus = new RedPointInfo();
                ba.read(ref tmp_redPointStatus.redPointType);
                ba.read(ref tmp_redPointStatus.redPointId);
                ba.read(ref tmp_redPointStatus.status);
                ba.read(ref tmp_redPointStatus.clearFlag);
                ba.read(ref tmp_redPointStatus.reserve);
                redPointStatus.Add(tmp_redPointStatus);
            }
            
        }
    }
    /// <summary>
    /// Request to withdraw coin from a clan's fund, with passwd sent as the last field after the
    /// three uints.
    /// </summary>
    public class protoGetoutClanFundRequest : MsgHead {
        public uint uin;
        public uint clanId;
        public uint coin;
        public string passwd;

        public override void packData(ByteArray ba) {
            packHeader(ba);
            ba.write(uin);
            ba.write(clanId);
            ba.write(coin);
            // The string is written after coin, and getData reads it back at that same position.
            ba.write(passwd);
            packTail(ba);
        }
            
        public override void getData(ByteArray ba) {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref clanId);
            ba.read(ref coin);
            ba.read(ref passwd);
            
        }
    }
    /// <summary>
    /// Response to a clan-fund withdrawal, carrying the result code and three uints in the order
    /// fundPool, leftCount, canGetoutFund.
    /// </summary>
    public class protoGetoutClanFundResponse : MsgHead {
        public int result;
        public uint fundPool;
        public uint leftCount;
        public uint canGetoutFund;

        public override void packData(ByteArray ba) {
            packHeader(ba);
            ba.write(result);
            ba.write(fundPool);
            ba.write(leftCount);
            ba.write(canGetoutFund);
            packTail(ba);
        }
            
        public override void getData(ByteArray ba) {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref fundPool);
            ba.read(ref leftCount);
            ba.read(ref canGetoutFund);
            
        }
    }
    /// <summary>
    /// Request to withdraw coin from the personal fund within a clan. Unlike the clan-fund request,
    /// it carries no password.
    /// </summary>
    public class protoGetoutPerFundRequest : MsgHead {
        public uint uin;
        public uint clanId;
        public uint coin;

        public override void packData(ByteArray ba) {
            packHeader(ba);
            ba.write(uin);
            ba.write(clanId);
            ba.write(coin);
            packTail(ba);
        }
            
        public override void getData(ByteArray ba) {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref clanId);
            ba.read(ref coin);
            
        }
    }
    /// <summary>
    /// Response with a result code followed by leftCoin.
    /// </summary>
    public class protoGetoutPerFundResponse : MsgHead {
        public int result;
        public uint leftCoin;

        public override void packData(ByteArray ba) {
            packHeader(ba);
            ba.write(result);
            ba.write(leftCoin);
            packTail(ba);
        }
            
        public override void getData(ByteArray ba) {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref leftCoin);
            
        }
    }
    /// <summary>
    /// Request with the user's uin and the clanId to guard, encoded in the same way as
    /// protoGetClanInfoRequest.
    /// </summary>
    public class protoGuardClanInfoRequest : MsgHead {
        public uint uin;
        public uint clanId;

        public override void packData(ByteArray ba) {
            packHeader(ba);
            ba.write(uin);
            ba.write(clanId);
            packTail(ba);
        }
            
        public override void getData(ByteArray ba) {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref clanId);
            
        }
    }

}
