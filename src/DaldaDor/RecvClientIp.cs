/*
 * Turns the client IP value from the server reply into a dotted string and stores both forms on
 * the shared ClientInfo singleton before logging it. NumberToIP splits the 32-bit value into bytes
 * by repeated division and prints the lowest byte first.
 */
using System;
using ValbeRo;

namespace DaldaDor
{
    public class RecvClientIp : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.ClientIpRespone res = new FishStructs.ClientIpRespone(msgdata);

            Singleton<ClientInfo>.instance.uIp = res.ip;
             
            // The raw value is cast to int, so addresses whose top byte is 128 or more arrive
            // negative and go through the negative branch below.
            Singleton<ClientInfo>.instance.strIp = NumberToIP((int)res.ip);

            Singleton<ClientInfo>.instance.WriteDebug();

            return true;
        }

        //IP从int转换到字符串，低字节在前
        private string NumberToIP(int intIPAddress)
        {
            int ip3;//定义IP的4个字节
            int ip2;
            int ip1;
            int ip0;
            int address;
            int i1;//定义两个中间整数
            int i2;
            if (intIPAddress < 0) //若小于0，先加1，最后每个字节再加255
                address = intIPAddress + 1;
            else
                address = intIPAddress;
            //先取出最高字节
            ip3 = address / 256 / 256 / 256;
            i1 = ip3 * 256 * 256 * 256;
            //再求次高字节
            ip2 = (address - i1) / 256 / 256;
            i2 = ip2 * 256 * 256 + i1;
            //再求次低字节
            ip1 = (address - i2) / 256;
            //最低字节
            ip0 = address - ip1 * 256 - i2;
            if (intIPAddress < 0)
            {
                ip3 = 255 + ip3;
                ip2 = 255 + ip2;
                ip1 = 255 + ip1;
                ip0 = 255 + ip0;
            }
            //输出最终的IP字符串
            return String.Format("{0}.{1}.{2}.{3}", ip0, ip1, ip2, ip3);
        }
    }
}
