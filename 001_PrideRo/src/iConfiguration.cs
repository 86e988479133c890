/*
 * Defines the late-bound COM contracts for client configuration: the request RFC and signing
 * certificate fields, a nested licensing block and a nested proxy block. Operator.getProxy reads
 * the proxy fields and getParamBase reads the certificate fields from a Configuration to build
 * service inputs.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo
{
    [GuidAttribute("846962F7-0C3A-4D94-AED3-6267B9667C68")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iConfiguration
    {
        /// <summary>
        /// DispIds run from 301 to 315 across all three interfaces with no repeats, so a new member
        /// needs an unused id.
        /// </summary>
        [DispId(301)]
        String RfcSolicitud {get; set;}

        [DispId(302)]
        String CertificadoCER { get; set; }
        [DispId(303)]
        String CertificadoKEY { get; set; }
        [DispId(304)]
        String CertificadoPassword { get; set;}

        [DispId(305)]
        Licenciamiento Licenciamiento { get; set; }

        [DispId(306)]
        ProxyInfo ProxyInfo { get; set; }
    }

    [GuidAttribute("629684C7-38F0-4FB7-97F5-8107622B1C9E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iLicenciamiento
    {
        [DispId(307)]
        String Serial {get; set;}
        [DispId(308)]
        String CodigoActivacion {get; set;}
        [DispId(309)]
        String CodigoSitio {get; set;}
        [DispId(310)]
        String VersionTag {get; set;}
        [DispId(311)]
        String CompanyCode { get; set; }
    }

    [GuidAttribute("F5714CB8-C01B-4157-888D-851DC7DBE7F9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iProxyInfo
    {
        [DispId(312)]
        String Host { get; set; }
        /// <summary>
        /// Port is numeric, unlike the other proxy members, and Operator.getProxy copies it
        /// directly into Conciliacion's ProxyInfo.
        /// </summary>
        [DispId(313)]
        int Port { get; set; }
        [DispId(314)]
        String Userid { get;  set;}
        [DispId(315)]
        String Passwd { get; set; }
    }
}
