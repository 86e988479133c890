// Stand-in for the Conciliacion web-service client library (the real one can't be had):
// the shared request and result types that PrideRo hands to and reads from every service.
using System;

namespace Conciliacion.Domain
{
    /// <summary>Numeric service codes, also the serviceID of the access check.</summary>
    public enum TipoServicio
    {
        ConsultaCFDI = 1,
        DocumentXML = 2,
        VerificaXML = 3,
        CancelacionCFD = 4
    }

    /// <summary>Where the service is: here a document-store folder, as a plain path or a file:// URL.</summary>
    public class ConsultingProvider
    {
        public string endpoint { get; set; }
    }

    /// <summary>Proxy settings; passed along, a folder store needs no proxy.</summary>
    public class ProxyInfo
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string Userid { get; set; }
        public string Passwd { get; set; }
    }

    /// <summary>Licence data of each service; passed along and never checked, so it grants nothing.</summary>
    public abstract class LicenciamientoBase
    {
        public string CodigoActivacion { get; set; }
        public string CodigoSitio { get; set; }
        public string CompanyCode { get; set; }
        public string Serial { get; set; }
        public string VersionTag { get; set; }
    }
}

namespace Conciliacion.BaseDomain
{
    /// <summary>Certificate, key and password of the caller; passed along with each request.</summary>
    public class ParamBaseServices
    {
        public string certificadoCER { get; set; }
        public string certificadoKEY { get; set; }
        public string certificadoPassword { get; set; }
    }

    /// <summary>Fields every service result carries.</summary>
    public class ResultBase
    {
        public string[] InformacionAdicional { get; set; }
        public string[] InformacionLicenciamiento { get; set; }
    }
}
