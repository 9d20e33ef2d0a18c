/*
 * Resolves a domain to IP addresses through an HTTP DNS service and broadcasts the answer as an
 * HttpDnsResult event. init builds the request URL through URLManager. It passes the domain as
 * DES-encrypted hex together with _id when encryption succeeds, and in plain text otherwise. The
 * inherited HttpItem polling calls onRecvData on a 200 reply, and that override decrypts the body
 * if the query was encrypted, splits it on ';' and sends a single-address or multi-address result.
 * Failed requests go to the inherited onFailed and produce no HttpDnsResult here.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace ValbeRo
{
    public class HttpDnsItem : HttpItem
    {
        bool _isEncrypt = false;
        string _theKey;
        int _id;

        string _domainName;

        /// <summary>
        /// Only sets _strUrl and always returns true; the WWW must still be created by a base init
        /// overload that reads strUrl.
        /// </summary>
        public bool init(string domainName)
        {
            string theCryptString;

            _domainName = domainName;

            // A null result switches to the plain lookup URL; that happens for an empty domain or
            // for any exception inside DesEncrypt, such as a key shorter than eight characters.
            theCryptString = DesEncrypt(domainName, _theKey);
            _isEncrypt = !string.IsNullOrEmpty(theCryptString);

            if (_isEncrypt)
            {
                _strUrl = ManagerBase<URLManager, IURLManager>.instance.GetHttpDnsUrl(theCryptString, _id);
            }
            else
            {
                _strUrl = ManagerBase<URLManager, IURLManager>.instance.GetHttpDnsUrl(domainName);
            }

            Debug.Log(_strUrl);

            return true;
        }


        protected override void onRecvData()
        {
            string ipaddr = _www.text;

            //上下行隐私数据加密
            if (_isEncrypt)
            {
                // A failed decryption yields null, which the empty check below turns into an empty
                // single-address result.
                ipaddr = DesDecrypt(_www.text, _theKey);
            }

            Debug.Log(ipaddr);

            //如果没有拉取成功
            if (StringTools.IsNullOrEmpty(ipaddr))
            {
                //有返回结果但是没拿到
                onRet(string.Empty);
                return;
            }

            string[] recv = ipaddr.Split(';');
            int count = recv.Length;

            //获得回包了
            if (_isEncrypt)
            {
                //注意：最后一段后可能会带上trace route，解析时需注意处理
                string[] ipAndTraceroute = recv[count - 1].Split(new char[] { ',' });
                if (ipAndTraceroute != null && ipAndTraceroute.Length > 0)
                {
                    recv[count - 1] = ipAndTraceroute[0];
                }
            }

            // One entry is reported through ipAddr and several through ipAddrs, so listeners must
            // check both fields.
            if (count == 1)
            {
                onRet(recv[0]);
                return;
            }

            HttpDnsResult ret = new HttpDnsResult();
            ret.domainName = _domainName;
            ret.ipAddrs = recv;
            ret.Send();
        }

        void onRet(string result)
        {
            HttpDnsResult ret = new HttpDnsResult();
            ret.domainName = _domainName;
            ret.ipAddr = result;
            ret.Send();
        }

        //des加密算法，用于加密解析的域名
        //str - 待加密字符串
        //key - des加密的密匙
        string DesEncrypt(string str, string key)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            DESCryptoServiceProvider des;
            byte[] inputByteArray;

            try
            {
                //把字符串放到byte数组中
                inputByteArray = Encoding.UTF8.GetBytes(str);

                //实例化DES加密服务程序类
                des = new DESCryptoServiceProvider();
                //设置密钥
                des.Key = System.Text.Encoding.UTF8.GetBytes(key.Substring(0, 8));
                //设置加密模式
                des.Mode = CipherMode.ECB;
                //设置Padding模式
                des.Padding = PaddingMode.PKCS7;

                //加密变换创建加密器
                ICryptoTransform desEncryptor = des.CreateEncryptor();
                // PKCS7 pads to the 8-byte DES block, so a 5-byte name becomes one 8-byte block
                // and then 16 hex characters.
                byte[] desEncrypt = desEncryptor.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);

                des.Clear();

                //把加密后的数据转换为字符
                StringBuilder sb = new StringBuilder();
                byte bVal;
                //逐个字符的把二进制数据转换为字符串
                for (int i = 0; i < desEncrypt.Length; i++)
                {
                    bVal = desEncrypt[i];
                    // Each byte becomes two uppercase hex digits; for example, 10 becomes "0A",
                    // which DesDecrypt parses back pair by pair.
                    sb.AppendFormat("{0:X2}", bVal);
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);

                return null;
            }
        }

        //des解密
        string DesDecrypt(string str, string key)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            DESCryptoServiceProvider des;
            byte[] inputByteArray;

            try
            {
                // Integer division drops a trailing odd character, and "0AFF" gives the bytes 10
                // and 255; a non-hex pair throws and is caught below.
                inputByteArray = new byte[str.Length / 2];

                for (int i = 0; i < str.Length / 2; i++)
                {
                    int theCode = Convert.ToInt32(str.Substring(i * 2, 2), 16);
                    inputByteArray[i] = (byte)theCode;
                }

                des = new DESCryptoServiceProvider();
                des.Key = System.Text.Encoding.UTF8.GetBytes(key.Substring(0, 8));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;

                ICryptoTransform desDecryptor = des.CreateDecryptor();
                byte[] desDecrypt = desDecryptor.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);

                des.Clear();

                return Encoding.UTF8.GetString(desDecrypt);
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);

                return null;
            }
        }
    }
}
