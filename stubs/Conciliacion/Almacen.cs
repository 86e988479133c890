// Stand-in for the service behind the Conciliacion library: the document store that urlService
// names, a folder of CFDI XML files (cfdi:Comprobante, stamped with tfd:TimbreFiscalDigital),
// with the UUIDs cancelled so far listed one a line in cancelados.txt beside them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Conciliacion.Domain
{
    internal class Comprobante
    {
        public long ID;
        public string Archivo, Xml, UUID, RFCEmisor, RFCReceptor, Serie, Folio, TipoDeComprobante;
        public DateTime Fecha;
        public decimal Total;
        public string[] Relacionados;

        /// <summary>Reads a CFDI text; throws when it is no Comprobante or lacks a field.</summary>
        public static Comprobante Analizar(string xml)
        {
            XElement raiz = XDocument.Parse(xml).Root;
            if (raiz.Name.LocalName != "Comprobante")
                throw new FormatException("no es un cfdi:Comprobante");
            return new Comprobante
            {
                Xml = xml,
                RFCEmisor = Atributo(raiz, "Emisor", "Rfc"),
                RFCReceptor = Atributo(raiz, "Receptor", "Rfc"),
                UUID = Atributo(raiz, "TimbreFiscalDigital", "UUID"),
                TipoDeComprobante = Atributo(raiz, null, "TipoDeComprobante"),
                Fecha = DateTime.Parse(Atributo(raiz, null, "Fecha"), CultureInfo.InvariantCulture),
                Total = decimal.Parse(Atributo(raiz, null, "Total"), CultureInfo.InvariantCulture),
                Serie = (string)raiz.Attribute("Serie"),
                Folio = (string)raiz.Attribute("Folio"),
                Relacionados = raiz.Descendants().Where(e => e.Name.LocalName == "CfdiRelacionado")
                    .Select(e => (string)e.Attribute("UUID")).ToArray()
            };
        }

        private static string Atributo(XElement raiz, string elemento, string nombre)
        {
            XElement e = elemento == null ? raiz : raiz.Descendants().FirstOrDefault(d => d.Name.LocalName == elemento);
            string valor = e == null ? null : (string)e.Attribute(nombre);
            if (string.IsNullOrEmpty(valor))
                throw new FormatException("falta " + (elemento ?? "Comprobante") + "/@" + nombre);
            return valor;
        }
    }

    internal class Almacen
    {
        private readonly string carpeta;

        public Almacen(ConsultingProvider endpoints)
        {
            Uri uri;
            carpeta = Uri.TryCreate(endpoints.endpoint, UriKind.Absolute, out uri) && uri.IsFile ? uri.LocalPath : endpoints.endpoint;
            if (!Directory.Exists(carpeta))
                throw new DirectoryNotFoundException("Servicio no disponible: " + endpoints.endpoint);
        }

        private string ArchivoCancelados { get { return Path.Combine(carpeta, "cancelados.txt"); } }

        /// <summary>The store's documents, numbered by file name; files that are no CFDI are left out.</summary>
        public List<Comprobante> Comprobantes()
        {
            List<Comprobante> lista = new List<Comprobante>();
            string[] archivos = Directory.GetFiles(carpeta, "*.xml");
            Array.Sort(archivos, StringComparer.Ordinal);
            for (int i = 0; i < archivos.Length; i++)
            {
                try
                {
                    Comprobante c = Comprobante.Analizar(File.ReadAllText(archivos[i]));
                    c.ID = i + 1;
                    c.Archivo = archivos[i];
                    lista.Add(c);
                }
                catch (Exception) { }
            }
            return lista;
        }

        public HashSet<string> Cancelados()
        {
            HashSet<string> uuids = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(ArchivoCancelados))
                uuids.UnionWith(File.ReadAllLines(ArchivoCancelados).Select(l => l.Trim()).Where(l => l.Length > 0));
            return uuids;
        }

        public void Cancelar(string uuid)
        {
            File.AppendAllText(ArchivoCancelados, uuid + Environment.NewLine);
        }

        public static bool Igual(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>An empty filter lets every value through.</summary>
        public static bool Coincide(string filtro, string valor)
        {
            return string.IsNullOrEmpty(filtro) || Igual(filtro, valor);
        }
    }
}
