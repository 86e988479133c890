// Stand-in for the Conciliacion library's XML check (Validacion) and the service behind it:
// reads each CFDI text and reports one line a document.
using System;
using Conciliacion.BaseDomain;
using Conciliacion.Domain;

namespace Conciliacion.Validacion
{
    public class Licenciamiento : LicenciamientoBase { }

    public class ControlTag
    {
        public Licenciamiento licenciamiento { get; set; }
    }

    public class ParamsCargaVerificacion
    {
        public string RFCSolicitud { get; set; }
        public string[] xmlComprobantes { get; set; }
    }

    public class ResultXmlComprobanteValidar : ResultBase { }

    public class CargaXML_Verificacion
    {
        /// <summary>
        /// A text is valid when it is a well-formed Comprobante with issuer and receiver RFC,
        /// Fecha, Total, TipoDeComprobante and the UUID of its stamp.
        /// </summary>
        public ResultXmlComprobanteValidar ValidarXMLs(ConsultingProvider endpoints, ControlTag controlTag,
            ParamsCargaVerificacion parametros, ParamBaseServices paramBase, ProxyInfo proxy, int timeOut)
        {
            new Almacen(endpoints);
            string[] xmls = parametros.xmlComprobantes ?? new string[0];
            string[] info = new string[xmls.Length];
            for (int i = 0; i < xmls.Length; i++)
            {
                try
                {
                    info[i] = "Documento " + (i + 1) + ": válido, UUID " + Comprobante.Analizar(xmls[i]).UUID;
                }
                catch (Exception ex)
                {
                    info[i] = "Documento " + (i + 1) + ": inválido, " + ex.Message;
                }
            }
            return new ResultXmlComprobanteValidar { InformacionAdicional = info };
        }
    }
}
