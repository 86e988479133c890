/*
 * Main COM entry contract. Most operations take a service URL, a parameters object and a timeout,
 * and return a typed result. The Configuration property holds the certificate, licensing and proxy
 * settings.
 */
using System;
using System.Runtime.InteropServices;
using PrideRo.ConsultaDomain;
using PrideRo.DocumentXMLDomain;
using PrideRo.VerificaXMLDomain;
using PrideRo.CancelaDomain;

namespace PrideRo
{
    [GuidAttribute("E66C39CB-BB8B-4738-AA0E-5E0D1F2DB230")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iServices
    {
        [DispId(1)]
        ResultConsultaIDs consultarUUIDs(String urlService ,ParametersConsultaUUID parameters, int TimeOut);

        [DispId(2)]
        ResultConsultaDocumentXML consultarXMLs(String urlService ,ParametersConsultaXML parameters, int TimeOut);

        [DispId(3)]
        Configuration Configuration { get; set; }

        [DispId(4)]
        ResultXmlComprobanteValidar verificarXML(String urlService, ParametersVerificaXML parameters, int TimeOut);

        /// <summary>
        /// toBase64 and validarConciliacion take no timeout argument, unlike the other operations.
        /// </summary>
        [DispId(5)]
        String toBase64(String path);

        [DispId(6)]
        bool validarConciliacion(String urlService, int serviceID);

        [DispId(7)]
        ResultCancelacion cancelarCFD(String urlService, ParametersCancelacion parameters, int TimeOut);
    }
}
