/*
 * Holds optional proxy settings (host, port, user and password) and is reached through
 * Configuration.ProxyInfo. Values are stored as given: Port is a plain int with no range check, so
 * 0 or a negative number is kept unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iProxyInfo))]
    [Guid("6A060AEE-9AE7-40CF-BC1B-BDDDB666D4CE")]
    [ProgId("PrideRo.ProxyInfo")]
    public class ProxyInfo : iProxyInfo
    {
        private string host;
        private int port;
        private string userid;
        private string passwd;

        public ProxyInfo()
        { }

        public string Host
        {
            get { return host; }
            set { host = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public string Userid
        {
            get { return userid; }
            set { userid = value; }
        }

        public string Passwd
        {
            get { return passwd; }
            set { passwd = value; }
        }
    }//end ProxyInfo
}
