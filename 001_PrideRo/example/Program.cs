// Example: does a COM client's part. Creates PrideRo's Services, Configuration and parameter
// classes and runs each job on a copy of the document store named on the command line.
using System;
using System.IO;
using PrideRo.BaseDomain;
using PrideRo.CancelaDomain;
using PrideRo.ConsultaDomain;
using PrideRo.DocumentXMLDomain;
using PrideRo.VerificaXMLDomain;

namespace PrideRo.Example
{
    /// <summary>
    /// Program passes the copied store to each PrideRo job in turn and prints what each result
    /// object carries.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Returns 1 when the usage is wrong and 0 once all six jobs have run. The copy folder is
        /// deleted only on that last path.
        /// </summary>
        static int Main(string[] args)
        {
            // Exactly one argument is accepted: the folder whose top-level *.xml files are copied.
            // Anything else prints usage to stderr.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("uso: mono PrideRo.Example.exe <carpeta del almacén>");
                return 1;
            }
            // The cancel job marks documents in the store: work on a copy, so every run starts alike.
            string almacen = Path.Combine(Path.GetTempPath(), "PrideRo.Example." + Guid.NewGuid().ToString("N"));
            // The copy folder is named with a new GUID under the temp path, so it is always new
            // and empty before the files go in.
            Directory.CreateDirectory(almacen);
            foreach (string archivo in Directory.GetFiles(args[0], "*.xml"))
                File.Copy(archivo, Path.Combine(almacen, Path.GetFileName(archivo)));
            string url = new Uri(almacen).AbsoluteUri;
            Console.WriteLine("Almacén: " + url);

            Services services = new Services();
            Configuration configuration = new Configuration();
            configuration.RfcSolicitud = "aaa010101aaa";
            // PrideRo only requires both to be set; the stand-in service checks no certificate.
            configuration.CertificadoCER = "certificado";
            configuration.CertificadoKEY = "llave";
            // Configuration is filled before it is assigned, so every job below runs with the same
            // RFC and certificate values.
            services.Configuration = configuration;

            Console.WriteLine("1. consultarUUIDs (emitidos en 2024)");
            ParametersConsultaUUID consulta = new ParametersConsultaUUID();
            consulta.ConsultarPor = TipoConsulta.Emitidos;
            consulta.FechaInicial = "2024-01-01";
            consulta.FechaFinal = "2024-12-31";
            // Every job in this program gets the same last argument, 30.
            ResultConsultaIDs ids = services.consultarUUIDs(url, consulta, 30);
            // Rows are read by index up to BasicInfoLength. Steps 2 and 4 later read rows 0 and 1,
            // so the store needs at least two documents emitted in 2024.
            for (int i = 0; i < ids.BasicInfoLength; i++)
            {
                BasicInfoCFDI info = ids.getBasicInfo(i);
                Console.WriteLine("   {0} {1}-{2} {3:yyyy-MM-dd} {4} -> {5} total {6} cancelado {7}", info.UUID, info.Serie,
                    info.Folio, info.FechaDocumento, info.RFCEmisor, info.RFCReceptor, info.Total, info.CanceladoSAT);
            }
            Informacion(ids);

            Console.WriteLine("2. consultarXMLs (el primero y los documentos que lo relacionan)");
            ParametersConsultaXML consultaXML = new ParametersConsultaXML();
            // Only the UUID of the first row is asked for. With Hijo, each returned document also
            // lists its related documents, read with getDoctoXMLRelacionado(i, j).
            consultaXML.setListaUUIDs(new[] { ids.getBasicInfo(0).UUID });
            consultaXML.TipoConsulta = TipoConsulta.Emitidos;
            consultaXML.TipoConsultaPorRelacion = TipoConsultaPorRelacion.Hijo;
            ResultConsultaDocumentXML xmls = services.consultarXMLs(url, consultaXML, 30);
            for (int i = 0; i < xmls.DocumentLength; i++)
            {
                IDDocumentXML documento = xmls.getIDDoctoXML(i);
                // Only the length of the XML text is printed, not the text itself.
                Console.WriteLine("   {0}: XML de {1} caracteres", documento.IDConsulta, documento.XmlDoctoConsulta.XMLDocto.Length);
                for (int j = 0; j < documento.XmlDoctoRelacionadosLength; j++)
                {
                    DoctoXML relacionado = xmls.getDoctoXMLRelacionado(i, j);
                    Console.WriteLine("      relacionado {0} tipo {1} total {2}", relacionado.UUID, relacionado.CodigoTipoDocto, relacionado.Total);
                }
            }
            Informacion(xmls);

            Console.WriteLine("3. verificarXML (un CFDI del almacén y un texto incompleto)");
            ParametersVerificaXML verifica = new ParametersVerificaXML();
            string[] archivos = Directory.GetFiles(almacen, "*.xml");
            // The ordinal sort makes "first" the same file on every run, whatever order GetFiles
            // returns. Step 6 encodes this same file.
            Array.Sort(archivos, StringComparer.Ordinal);
            string primero = archivos[0];
            // Two texts are checked: a whole file from the copy and a short fragment that has only
            // a Total attribute. The outcome is seen only through the info lines.
            verifica.setXmlComprobantes(new[] { File.ReadAllText(primero), "<Comprobante Total=\"1.00\"/>" });
            Informacion(services.verificarXML(url, verifica, 30));

            Console.WriteLine("4. cancelarCFD (el segundo y un UUID que no está)");
            ParametersCancelacion cancelacion = new ParametersCancelacion();
            cancelacion.Fecha = DateTime.Now;
            // The folio list is row 1 of step 1 plus one fixed UUID. The store is expected not to
            // hold that fixed UUID.
            cancelacion.setFolios(new[] { ids.getBasicInfo(1).UUID, "00000000-0000-0000-0000-000000000000" });
            ResultCancelacion acuse = services.cancelarCFD(url, cancelacion, 30);
            // The "s" format prints the acuse date in sortable form, for example
            // 2024-05-01T13:45:00.
            Console.WriteLine("   {0} {1:s}", acuse.RFCEmisor, acuse.Fecha);
            for (int i = 0; i < acuse.FoliosLength; i++)
                Console.WriteLine("   {0} estatus {1}", acuse.getFolio(i).UUID, acuse.getFolio(i).EstatusUUID);
            Console.WriteLine(acuse.Signature);

            Console.WriteLine("5. validarConciliacion: " + services.validarConciliacion(url, 1));

            // toBase64 gets the path of the copied file. Substring(0, 40) needs an encoding of at
            // least 40 characters.
            string base64 = services.toBase64(primero);
            Console.WriteLine("6. toBase64({0}): {1} caracteres, {2}...", Path.GetFileName(primero), base64.Length, base64.Substring(0, 40));

            // The delete is recursive and removes only the copy; the folder named on the command
            // line is never written to.
            Directory.Delete(almacen, true);
            return 0;
        }

        /// <summary>
        /// Informacion takes ResultBase, so it prints the info lines of any result type the jobs
        /// return.
        /// </summary>
        static void Informacion(ResultBase resultado)
        {
            for (int i = 0; i < resultado.InformacionAdicionalLength; i++)
                Console.WriteLine("   info: " + resultado.getInfoAdicional(i));
        }
    }
}
