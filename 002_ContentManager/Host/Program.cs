using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using System.Xml;

namespace ContentManager.Host
{
    /// <summary>
    /// Console host of the WCF service ContentManager (BasicHttpBinding, address from the setting serviceAddress)
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Binding with message size and reader quotas raised for the documents it carries
        /// </summary>
        public static BasicHttpBinding CreateBinding()
        {
            return new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
        }

        public static ServiceHost Open(Uri address)
        {
            var host = new ServiceHost(typeof(ContentManager), address);
            host.AddServiceEndpoint(typeof(IContentManager), CreateBinding(), "");
            host.Open();
            return host;
        }

        public static void Main()
        {
            var address = new Uri(ConfigurationManager.AppSettings["serviceAddress"]);
            using (Open(address))
            {
                Console.WriteLine("ContentManager listening on {0} (Ctrl+C stops it)", address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
