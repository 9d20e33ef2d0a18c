// Stand-in server: the player's account (nick, password, bound phone, head, signature), computed
// from the request and the logged-in account.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // UserInfoUpdateResultCodeType: 1 done, 2 nick taken, 4 wrong old password, 5 wrong verify
        // code, 6 no code for this phone (it is bound already), 11 empty nick. A new-style nick
        // change (8) is answered as a nick change (1), the type the client applies.
        private static void UpdateAcctInfo(Session s, byte[] data)
        {
            UpdateAcctInfoRequest req = Read<UpdateAcctInfoRequest>(data);
            Account a = s.Account;
            uint flag = 1, type = req.type;
            switch (req.type)
            {
                case 1:
                case 8:
                    type = 1;
                    if (string.IsNullOrEmpty(req.data)) flag = 11;
                    else if (s.State.NickTaken(req.data, a) != null) flag = 2;
                    else a.Nick = req.data;
                    break;
                case 2:
                    if (a.Password != req.data) flag = 4;
                    else a.Password = req.value;
                    break;
                case 3:
                {
                    string[] v = (req.value ?? "").Split('|');
                    if (v.Length != 2 || !s.State.UseCode("bind", req.data, v[0])) flag = 5;
                    else
                    {
                        a.Mobile = req.data;
                        a.Password = v[1];
                    }
                    break;
                }
                case 5:
                    s.State.ProfileOf(a.Uin).Pic = req.data;
                    break;
                case 6:
                    if (s.State.Find(req.data) != null) flag = 6;
                    else s.State.NewCode("bind", req.data);
                    break;
                default:
                    flag = 0;
                    break;
            }
            s.Send(MsgType.UPDATEACCTINFORESPONE, new UpdateAcctInfoRespone { flag = flag, type = type });
        }

        // A nick change costs nothing here.
        private static void NickChangeCost(Session s, byte[] data)
        {
            s.Send(MsgType.GETNICKIFUPDATERESPONE, new GetNickIfUpdateRespone { number = 0 });
        }

        // The head chosen last, or the default one; a picture uploaded (its address) is verified.
        private static void PlayerPic(Session s, byte[] data)
        {
            string pic = s.State.ProfileOf(Uin(s)).Pic;
            uint flag = pic.StartsWith("http") ? (uint)GetPlayerPicRespone.FLAG.VERIFIED : pic.Length > 0 ? 0 : (uint)GetPlayerPicRespone.FLAG.DEFAULT_PIC;
            s.Send(MsgType.GETPLAYERPICRESPONE, new GetPlayerPicRespone { flag = flag, data = pic });
        }

        // A head picture uploaded over HTTP (the form's file), checked by its flag, the MD5 of the
        // uin, its token and the time: kept, it is the account's head, at the address answered.
        public static string UploadHead(State state, HttpListenerRequest req)
        {
            uint uin;
            uint.TryParse(req.QueryString["uin"], out uin);
            if (state.FindByUin(uin) == null || req.QueryString["flag"] != Md5(uin + Token(uin) + req.QueryString["time"]))
                return "{\"code\":\"403\",\"msg\":\"The picture could not be checked.\"}";
            string url = "http://" + req.Url.Authority + "/head/" + state.AddHeadPicture(uin, FormFile(req));
            state.ProfileOf(uin).Pic = url;
            return "{\"code\":\"200\",\"msg\":\"Your head picture is uploaded.\",\"url\":\"" + url + "\"}";
        }

        // The file of a multipart form's one part: the bytes between its headers and the boundary.
        private static byte[] FormFile(HttpListenerRequest req)
        {
            MemoryStream body = new MemoryStream();
            req.InputStream.CopyTo(body);
            byte[] all = body.ToArray();
            string boundary = "\r\n--" + req.ContentType.Substring(req.ContentType.IndexOf("boundary=") + 9).Trim('"');
            int start = all.AsSpan().IndexOf(Encoding.ASCII.GetBytes("\r\n\r\n")) + 4;
            int length = all.AsSpan(start).IndexOf(Encoding.ASCII.GetBytes(boundary));
            return all.AsSpan(start, length).ToArray();
        }

        // Type 1 is the signature.
        private static void AcctInfo(Session s, byte[] data)
        {
            protoQueryAcctInfoRequest req = Read<protoQueryAcctInfoRequest>(data);
            s.Send(MsgType.QUERY_ACCT_INFO_RESPONSE, new protoQueryAcctInfoResponse { type = req.type, data = req.type == 1 ? s.State.ProfileOf(req.uin).Signature : "" });
        }

        // Type 9 writes the signature; an empty one is refused (1).
        private static void ChgAcctInfo(Session s, byte[] data)
        {
            protoHallUpdateAcctInfoRequest req = Read<protoHallUpdateAcctInfoRequest>(data);
            bool ok = req.type == 9 && !string.IsNullOrEmpty(req.value);
            if (ok) s.State.ProfileOf(Uin(s)).Signature = req.value;
            s.Send(MsgType.HALL_UPDATE_ACCT_INFO_RESPONSE, new protoHallUpdateAcctInfoResponse { result = ok ? 0 : 1, type = req.type, data = req.data ?? "", value = req.value ?? "" });
        }

        private static void IdInfo(Session s, byte[] data)
        {
            Profile p = s.State.ProfileOf(Uin(s));
            s.Send(MsgType.HALL_QUERY_IDINFO_RESPONSE, new protoHallQueryIdInfoResponse { idNo = p.IdNo, name = p.RealName, status = p.AuthStatus });
        }

        // 1 when already authenticated, 2 for an ID number that is not 17 digits and a digit or X,
        // 3 for an empty name; else 0, and the player is an adult (2) or a minor (4) by the birth
        // date in the ID number, and is paid the real-name reward, once as it is authenticated once.
        private static void SubmitIdInfo(Session s, byte[] data)
        {
            protoHallSubmitIdInfoRequest req = Read<protoHallSubmitIdInfoRequest>(data);
            Profile p = s.State.ProfileOf(Uin(s));
            uint result = 0;
            DateTime born;
            if (p.AuthStatus == 2 || p.AuthStatus == 4) result = 1;
            else if (!Regex.IsMatch(req.idNo ?? "", "^[0-9]{17}[0-9Xx]$")
                || !DateTime.TryParseExact(req.idNo.Substring(6, 8), "yyyyMMdd", null, DateTimeStyles.None, out born)) result = 2;
            else if (string.IsNullOrEmpty(req.name)) result = 3;
            else
            {
                p.IdNo = req.idNo;
                p.RealName = req.name;
                p.AuthStatus = born.AddYears(18) <= DateTime.Today ? 2u : 4u;
            }
            s.Send(MsgType.HALL_SUBMIT_IDINFO_RESPONSE, new protoHallSubmitIdInfoResponse { result = result, status = p.AuthStatus });
            if (result != 0) return;
            s.Account.Coin += State.RealNameReward;
            Console.WriteLine("uin " + s.Account.Uin + " paid the real-name reward: " + State.RealNameReward + " coins, now " + s.Account.Coin);
            SendCurrency(s);
        }
    }
}
