// Stand-in for the Conciliacion library's UUID query (ConsultaCFDI) and the service behind it:
// lists the documents of the store that match the filters.
using System;
using System.Collections.Generic;
using System.Globalization;
using Conciliacion.BaseDomain;
using Conciliacion.Domain;

namespace Conciliacion.ConsultaCFDI
{
    public class Licenciamiento : LicenciamientoBase { }

    public class ControlTag
    {
        public Licenciamiento licenciamiento { get; set; }
    }

    public class ParamConsultaIDs
    {
        public string RFCSolicitud { get; set; }
        /// <summary>0: issued by RFCSolicitud, 1: received by it.</summary>
        public int ConsultarPor { get; set; }
        public string FechaInicial { get; set; }
        public string FechaFinal { get; set; }
        public string Serie { get; set; }
        public string TipoDocumento { get; set; }
    }

    public class InfoCFDI
    {
        public long IdDocumento { get; set; }
        public string UUID { get; set; }
        public string RFCEmisor { get; set; }
        public string RFCReceptor { get; set; }
        public string Folio { get; set; }
        public string Serie { get; set; }
        public DateTime FechaDocumento { get; set; }
        public bool CanceladoSAT { get; set; }
        public decimal Total { get; set; }
    }

    public class ResultConsultaIDs : ResultBase
    {
        public InfoCFDI[] ListaIDs { get; set; }
    }

    public class ConsultaUUID
    {
        /// <summary>
        /// Documents issued (or received) by RFCSolicitud whose day lies in FechaInicial..FechaFinal
        /// and whose Serie and TipoDeComprobante match; an empty filter lets all through.
        /// </summary>
        public ResultConsultaIDs Consultar(ConsultingProvider endpoints, ControlTag controlTag, ParamConsultaIDs parametros,
            ParamBaseServices paramBase, ProxyInfo proxy, int timeOut)
        {
            Almacen almacen = new Almacen(endpoints);
            HashSet<string> cancelados = almacen.Cancelados();
            DateTime inicial = Fecha(parametros.FechaInicial, DateTime.MinValue);
            DateTime final = Fecha(parametros.FechaFinal, DateTime.MaxValue);
            List<InfoCFDI> lista = new List<InfoCFDI>();
            foreach (Comprobante c in almacen.Comprobantes())
            {
                string rfc = parametros.ConsultarPor == 1 ? c.RFCReceptor : c.RFCEmisor;
                if (Almacen.Igual(rfc, parametros.RFCSolicitud) && c.Fecha.Date >= inicial && c.Fecha.Date <= final
                    && Almacen.Coincide(parametros.Serie, c.Serie) && Almacen.Coincide(parametros.TipoDocumento, c.TipoDeComprobante))
                {
                    lista.Add(new InfoCFDI
                    {
                        IdDocumento = c.ID, UUID = c.UUID, RFCEmisor = c.RFCEmisor, RFCReceptor = c.RFCReceptor,
                        Folio = c.Folio, Serie = c.Serie, FechaDocumento = c.Fecha, Total = c.Total,
                        CanceladoSAT = cancelados.Contains(c.UUID)
                    });
                }
            }
            return new ResultConsultaIDs
            {
                ListaIDs = lista.ToArray(),
                InformacionAdicional = new[] { lista.Count + " documento(s) encontrado(s)" }
            };
        }

        private static DateTime Fecha(string texto, DateTime sinFecha)
        {
            return string.IsNullOrEmpty(texto) ? sinFecha : DateTime.Parse(texto, CultureInfo.InvariantCulture).Date;
        }
    }
}
