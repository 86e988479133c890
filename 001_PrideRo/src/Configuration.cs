/*
 * Gathers what a client sets before using the library: the requesting RFC, certificate and key
 * values with their password, a Licenciamiento object and an optional ProxyInfo. Every member is a
 * plain get/set pair except RfcSolicitud, and the nested objects are held by reference, so later
 * changes made to them are seen through this object.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iConfiguration))]
    [Guid("58E8AF38-DA7E-44D9-8F73-632BFBC4663C")]
    [ProgId("PrideRo.Configuration")]
    public class Configuration : iConfiguration
    {
        private Licenciamiento licenciamiento;
        private ProxyInfo proxyInfo;
        private string rfcSolicitud;
        private string certificadoCER;
        private string certificadoKEY;
        private string certificadoPassword;

        public Configuration()
        { }

        public string RfcSolicitud
        {
            get { return rfcSolicitud; }
            // Stores the RFC upper-cased with the current culture, e.g. "aaa010101aaa" becomes
            // "AAA010101AAA"; a null value throws NullReferenceException here rather than being
            // stored.
            set { rfcSolicitud = value.ToUpper(); }
        }

        public string CertificadoCER
        {
            get { return certificadoCER; }
            set { certificadoCER = value; }
        }

        public string CertificadoKEY
        {
            get { return certificadoKEY; }
            set { certificadoKEY = value; }
        }

        public string CertificadoPassword
        {
            get { return certificadoPassword; }
            set { certificadoPassword = value; }
        }

        public Licenciamiento Licenciamiento
        {
            get { return licenciamiento; }
            set { licenciamiento = value; }
        }

        public ProxyInfo ProxyInfo
        {
            get { return proxyInfo; }
            set { proxyInfo = value; }
        }
    }//endConfiguration

}//ENPrideRo
