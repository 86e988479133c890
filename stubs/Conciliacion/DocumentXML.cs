// Stand-in for the Conciliacion library's XML query (DocumentXML) and the service behind it:
// gives the XML of the requested documents of the store and of their related documents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Conciliacion.BaseDomain;
using Conciliacion.Domain;

namespace Conciliacion.DocumentXML
{
    public class Licenciamiento : LicenciamientoBase { }

    public class ParamConsultaDocumentXML
    {
        public string RFCSolicitud { get; set; }
        public string[] ListaUUIDs { get; set; }
        public string CodigoTipoDoctoID { get; set; }
        public string[] CodigoTipoDoctoRelacionado { get; set; }
        /// <summary>0: documents issued by RFCSolicitud, 1: received by it.</summary>
        public int TipoConsulta { get; set; }
        /// <summary>0 (Directa): no related documents, 1 (Padre): those the document names
        /// in its CfdiRelacionados, 2 (Hijo): those that name it.</summary>
        public int TipoConsultaPorRelacion { get; set; }
    }

    public class DoctoXML
    {
        public long ID { get; set; }
        public string UUID { get; set; }
        public string XMLDocto { get; set; }
        public string RFCEmisor { get; set; }
        public string RFCReceptor { get; set; }
        public DateTime FechaDocto { get; set; }
        public string CodigoTipoDocto { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public decimal Total { get; set; }

        internal static DoctoXML De(Comprobante c)
        {
            return new DoctoXML
            {
                ID = c.ID, UUID = c.UUID, XMLDocto = c.Xml, RFCEmisor = c.RFCEmisor, RFCReceptor = c.RFCReceptor,
                FechaDocto = c.Fecha, CodigoTipoDocto = c.TipoDeComprobante, Total = c.Total,
                FechaCreacion = File.GetCreationTime(c.Archivo), FechaModificacion = File.GetLastWriteTime(c.Archivo)
            };
        }
    }

    public class IDConsultaXML
    {
        public string IDConsulta { get; set; }
        public DoctoXML XmlDoctoConsulta { get; set; }
        public DoctoXML[] XmlDoctoRelacionados { get; set; }
    }

    public class ResultConsultaDocumentXML : ResultBase
    {
        public IDConsultaXML[] IDsDocumentXML { get; set; }
    }

    public class ConsultaXML
    {
        /// <summary>
        /// One entry a requested UUID: the document when RFCSolicitud issued (or received) it and it
        /// is of type CodigoTipoDoctoID (when given), and its related documents of the types in
        /// CodigoTipoDoctoRelacionado (when given). An empty list gives no entry and an error line.
        /// </summary>
        public ResultConsultaDocumentXML ConsultarXML(ConsultingProvider endpoints, Licenciamiento licenciamiento,
            ParamConsultaDocumentXML parametros, ParamBaseServices paramBase, ProxyInfo proxy, int timeOut)
        {
            List<Comprobante> todos = new Almacen(endpoints).Comprobantes();
            string[] tipos = parametros.CodigoTipoDoctoRelacionado ?? new string[0];
            List<IDConsultaXML> lista = new List<IDConsultaXML>();
            List<string> info = new List<string>();
            foreach (string uuid in parametros.ListaUUIDs ?? new string[0])
            {
                Comprobante c = todos.FirstOrDefault(d => Almacen.Igual(d.UUID, uuid)
                    && Almacen.Igual(parametros.TipoConsulta == 1 ? d.RFCReceptor : d.RFCEmisor, parametros.RFCSolicitud)
                    && Almacen.Coincide(parametros.CodigoTipoDoctoID, d.TipoDeComprobante));
                DoctoXML[] relacionados = c == null ? new DoctoXML[0] : todos
                    .Where(d => parametros.TipoConsultaPorRelacion == 1 ? c.Relacionados.Any(r => Almacen.Igual(r, d.UUID))
                        : parametros.TipoConsultaPorRelacion == 2 && d.Relacionados.Any(r => Almacen.Igual(r, c.UUID)))
                    .Where(d => tipos.Length == 0 || tipos.Any(t => Almacen.Igual(t, d.TipoDeComprobante)))
                    .Select(DoctoXML.De).ToArray();
                lista.Add(new IDConsultaXML
                {
                    IDConsulta = uuid,
                    XmlDoctoConsulta = c == null ? null : DoctoXML.De(c),
                    XmlDoctoRelacionados = relacionados
                });
                info.Add(uuid + ": " + (c == null ? "no encontrado" : relacionados.Length + " relacionado(s)"));
            }
            if (lista.Count == 0)
                info.Add("Error: la lista de UUIDs está vacía");
            return new ResultConsultaDocumentXML { IDsDocumentXML = lista.ToArray(), InformacionAdicional = info.ToArray() };
        }
    }
}
