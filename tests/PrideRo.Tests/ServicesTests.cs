/*
 * Exercises the Services facade against a private copy of the example store, calling one operation
 * per fact and reading each result only through its Length properties and indexed getters. The
 * constructor copies every top-level file from the store folder beside the test assembly into a
 * new temporary directory and sets a Configuration, and Dispose deletes that directory. xUnit
 * builds a new class instance for each test, so each fact starts from an unmodified store and the
 * cancellation fact's change does not reach the others.
 */
using System;
using System.IO;
using PrideRo.CancelaDomain;
using PrideRo.ConsultaDomain;
using PrideRo.DocumentXMLDomain;
using PrideRo.VerificaXMLDomain;
using Xunit;

namespace PrideRo.Tests
{
    // Each test calls Services as a COM client would, on a copy of the example's store
    // (A-1, A-2 and NC-1 issued by AAA010101AAA, NC-1 relating A-1; X-7 issued by another RFC).
    public class ServicesTests : IDisposable
    {
        /// <summary>
        /// Fixed UUID texts of the store's documents; the assertions compare results to these exact
        /// strings, so they must match the copied files.
        /// </summary>
        const string A1 = "5F1C3E2A-0B4D-4C6E-8A10-2B3C4D5E6F01";
        const string A2 = "5F1C3E2A-0B4D-4C6E-8A10-2B3C4D5E6F02";
        const string NC1 = "5F1C3E2A-0B4D-4C6E-8A10-2B3C4D5E6F03";
        const string X7 = "7A2B9C4D-1E3F-4A5B-9C6D-7E8F9A0B1C2D";
        /// <summary>
        /// A new folder name per instance, a GUID in N format with no hyphens, so tests never share
        /// a store or collide with one left behind.
        /// </summary>
        readonly string store = Path.Combine(Path.GetTempPath(), "PrideRo.Tests." + Guid.NewGuid().ToString("N"));
        readonly Services services = new Services();

        public ServicesTests()
        {
            // Only files directly in the source folder are copied. File.Copy would throw on an
            // existing name, which the new directory rules out.
            Directory.CreateDirectory(store);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store")))
                File.Copy(file, Path.Combine(store, Path.GetFileName(file)));
            // RfcSolicitud is given in lower case, while the cancellation receipt reports the
            // issuer in upper case. The short CER and KEY texts get calls past the configuration
            // check that MissingCerOrKey_StopsTheCallBeforeTheService trips by blanking one.
            services.Configuration = new Configuration
            {
                RfcSolicitud = "aaa010101aaa", CertificadoCER = "cer", CertificadoKEY = "key",
                Licenciamiento = new Licenciamiento(), ProxyInfo = new ProxyInfo()
            };
        }

        public void Dispose()
        {
            // A recursive delete removes the copied files and anything a test wrote.
            Directory.Delete(store, true);
        }

        [Fact]
        public void ConsultarUUIDs_ListsIssuedDocumentsOfTheRange()
        {
            // Issued documents in this range, according to the assertions, are A-2 and NC-1 but
            // not A-1.
            ParametersConsultaUUID parameters = new ParametersConsultaUUID
            {
                ConsultarPor = TipoConsulta.Emitidos, FechaInicial = "2024-02-01", FechaFinal = "2024-03-31"
            };
            ResultConsultaIDs result = services.consultarUUIDs(store, parameters, 30);
            // Two documents come back, A-2 then NC-1. BasicInfo carries the folio as IdDocumento
            // and the total as a double, and a single additional-information line containing the
            // text 2 comes back.
            Assert.Equal(2, result.BasicInfoLength);
            Assert.Equal(A2, result.getBasicInfo(0).UUID);
            Assert.Equal("2", result.getBasicInfo(0).IdDocumento);
            Assert.Equal(580.0, result.getBasicInfo(0).Total);
            Assert.Equal(NC1, result.getBasicInfo(1).UUID);
            Assert.Equal(1, result.InformacionAdicionalLength);
            Assert.Contains("2", result.getInfoAdicional(0));
        }

        [Fact]
        public void ConsultarXMLs_GivesTheDocumentAndThoseThatRelateIt()
        {
            // Hijo asks for the documents that relate the requested UUID; NC-1 relates A-1, so
            // NC-1 is the only related document returned.
            ParametersConsultaXML parameters = new ParametersConsultaXML { TipoConsultaPorRelacion = TipoConsultaPorRelacion.Hijo };
            parameters.setListaUUIDs(new[] { A1 });
            // The store is passed as a file URI here but as a plain path in the empty-results
            // fact, so consultarXMLs must accept both forms.
            ResultConsultaDocumentXML result = services.consultarXMLs(new Uri(store).AbsoluteUri, parameters, 30);
            Assert.Equal(1, result.DocumentLength);
            IDDocumentXML document = result.getIDDoctoXML(0);
            Assert.Equal(A1, document.IDConsulta);
            Assert.Contains(A1, document.XmlDoctoConsulta.XMLDocto);
            Assert.Equal(1, document.XmlDoctoRelacionadosLength);
            // getDoctoXMLRelacionado takes the document index first, then the related index within
            // it.
            Assert.Equal(NC1, result.getDoctoXMLRelacionado(0, 0).UUID);
            Assert.Equal("E", result.getDoctoXMLRelacionado(0, 0).CodigoTipoDocto);
            Assert.Equal(1, result.InformacionAdicionalLength);
        }

        [Fact]
        public void VerificarXML_ReportsOneLineEachText()
        {
            ParametersVerificaXML parameters = new ParametersVerificaXML();
            // One real document text and one bare element; each yields its own
            // additional-information line in input order, and the second is reported as invalid.
            parameters.setXmlComprobantes(new[] { File.ReadAllText(Path.Combine(store, "A-1.xml")), "<Comprobante/>" });
            ResultXmlComprobanteValidar result = services.verificarXML(store, parameters, 30);
            Assert.Equal(2, result.InformacionAdicionalLength);
            Assert.Contains(A1, result.getInfoAdicional(0));
            Assert.Contains("inválido", result.getInfoAdicional(1));
        }

        [Fact]
        public void CancelarCFD_ReturnsTheReceiptAndMarksTheDocumentCancelled()
        {
            ParametersCancelacion parameters = new ParametersCancelacion();
            parameters.setFolios(new[] { A2, X7 });
            // A-2 is issued by the configured RFC and X-7 by another. Both come back as folios in
            // request order, with status 201 for A-2 and 205 for X-7.
            ResultCancelacion result = services.cancelarCFD(store, parameters, 30);
            Assert.Equal("AAA010101AAA", result.RFCEmisor);
            Assert.Equal(2, result.FoliosLength);
            Assert.Equal(A2, result.getFolio(0).UUID);
            Assert.Equal("201", result.getFolio(0).EstatusUUID);
            Assert.Equal("205", result.getFolio(1).EstatusUUID);
            Assert.Contains("DigestValue", result.Signature);
            // Entry 1 of the unfiltered listing must now show CanceladoSAT, so the cancellation is
            // written to the store copy and is seen by later calls.
            Assert.True(services.consultarUUIDs(store, new ParametersConsultaUUID(), 30).getBasicInfo(1).CanceladoSAT);
        }

        [Fact]
        public void ValidarConciliacion_IsRefused()
        {
            // validarConciliacion answers false rather than throwing.
            Assert.False(services.validarConciliacion(store, 1));
        }

        [Fact]
        public void ToBase64_GivesTheFileBytes_OrEmptyWhenTheFileIsMissing()
        {
            string path = Path.Combine(store, "A-1.xml");
            // toBase64 encodes the raw file bytes, and a missing file gives an empty string
            // instead of an exception.
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(path)), services.toBase64(path));
            Assert.Equal(string.Empty, services.toBase64(Path.Combine(store, "missing.xml")));
        }

        [Fact]
        public void MissingCerOrKey_StopsTheCallBeforeTheService()
        {
            services.Configuration.CertificadoKEY = " ";
            // A single-space KEY counts as missing. The call fails with a plain Exception before
            // the nonexistent none folder or the null parameters can cause any other error.
            Exception error = Assert.Throws<Exception>(() => services.consultarUUIDs(Path.Combine(store, "none"), null, 30));
            Assert.Equal("Configuración CER ó KEY incorrecto. Verifique su información", error.Message);
        }

        [Fact]
        public void EmptyResults_HaveZeroLengths_AndTheirGettersGiveIndexErrors()
        {
            // Serie Z matches nothing: no basic info and no licensing info, yet one
            // additional-information line still comes back.
            ResultConsultaIDs ids = services.consultarUUIDs(store, new ParametersConsultaUUID { Serie = "Z" }, 30);
            Assert.Equal(0, ids.BasicInfoLength);
            Assert.Equal(1, ids.InformacionAdicionalLength);
            Assert.Equal(0, ids.InformacionLicenciamientoLength);
            // An out-of-range getter throws a plain Exception with a fixed message rather than an
            // ArgumentOutOfRangeException.
            Assert.Equal("Error: índice incorrecto.", Assert.Throws<Exception>(() => ids.getBasicInfo(0)).Message);
            Assert.Equal("Error: índice incorrecto.", Assert.Throws<Exception>(() => ids.getInfoLicenciamiento(0)).Message);

            // Default XML parameters name no UUIDs, so no document comes back; the two-index
            // getter uses the plural form of the message.
            ResultConsultaDocumentXML xmls = services.consultarXMLs(store, new ParametersConsultaXML(), 30);
            Assert.Equal(0, xmls.DocumentLength);
            Assert.Equal(1, xmls.InformacionAdicionalLength);
            Assert.Equal("Error: índice incorrecto.", Assert.Throws<Exception>(() => xmls.getIDDoctoXML(0)).Message);
            Assert.Equal("Error: índices incorrectos.", Assert.Throws<Exception>(() => xmls.getDoctoXMLRelacionado(0, 0)).Message);

            // With no folios set, the receipt has zero folios and its getter throws the same index
            // error.
            ResultCancelacion receipt = services.cancelarCFD(store, new ParametersCancelacion(), 30);
            Assert.Equal(0, receipt.FoliosLength);
            Assert.Equal("Error: índice incorrecto.", Assert.Throws<Exception>(() => receipt.getFolio(0)).Message);
        }
    }
}
