using System;

namespace ValbeRo
{
    /// <summary>
    /// A server to connect to: its type, host name, port, and the resolved IP once one is known.
    /// </summary>
    public class ServInfo
    {
        public SEVER_TYPE nType;
        public string strServer;
        public Int32 nPort;
        public bool autoReconn;
        public bool isIp;
        public string strIp;

        /// <summary>
        /// Takes one port from a comma-separated list, or defPort when the list has none.
        /// </summary>
        public void InitPort(string ports, int defPort)
        {
            nPort = defPort;
            if (string.IsNullOrEmpty(ports))
                return;
            string[] list = ports.Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries);
            int port;
            if (list.Length > 0 && int.TryParse(list[new Random().Next(list.Length)].Trim(), out port))
                nPort = port;
        }
    }
}
