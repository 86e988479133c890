/*
 * Returns the result of an XML document query to COM clients as a two-level structure.
 * ResultConsultaDocumentXML extends ResultBase and holds an internal array of IDDocumentXML
 * entries, each pairing a query ID with its main DoctoXML and an internal array of related
 * DoctoXML documents. Clients loop from 0 to DocumentLength-1 with getIDDoctoXML, then for each
 * entry from 0 to its XmlDoctoRelacionadosLength-1 with getDoctoXMLRelacionado, because neither
 * array has a public accessor. The arrays and their counts are filled inside the assembly.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using PrideRo.BaseDomain;

namespace PrideRo.DocumentXMLDomain
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iResultConsultaDocumentXML))]
    [Guid("4A0F52AB-23F8-427A-A7E2-0D727420C75C")]
    [ProgId("PrideRo.ResultConsultaDocumentXML")]
    public class ResultConsultaDocumentXML : PrideRo.BaseDomain.ResultBase, iResultConsultaDocumentXML
    {
        internal IDDocumentXML[] iDsDocumentXML;
        /// <summary>
        /// Count behind DocumentLength, set separately from iDsDocumentXML.
        /// </summary>
        private int idDocumentLength;
        public ResultConsultaDocumentXML() { }

        public int DocumentLength
        {
             get { return idDocumentLength; }
             set { idDocumentLength = value; }
        }

        public IDDocumentXML getIDDoctoXML(int index)
        {
            try
            {
                return iDsDocumentXML[index];
            }
            catch (Exception ex)
            {
                // An unset array and an out-of-range index are caught alike and rethrown with one
                // generic message.
                throw new System.Exception("Error: índice incorrecto.");
            }
        }

        /// <summary>
        /// Reaches one entry's related array directly through its internal field, so callers need
        /// not fetch the IDDocumentXML first.
        /// </summary>
        public DoctoXML getDoctoXMLRelacionado(int indexDocto, int indexDoctoRelacionado)
        {
            try
            {
                // Example: (1, 0) returns the first related document of the second entry; a bad
                // outer or inner index, or a null array at either level, lands in the catch below.
                return iDsDocumentXML[indexDocto].xmlDoctoRelacionados[indexDoctoRelacionado];
            }
            catch (Exception ex)
            {
                throw new System.Exception("Error: índices incorrectos.");
            }
        }
    }

    /// <summary>
    /// One query entry; its related documents are read through the parent result's
    /// getDoctoXMLRelacionado, not through this class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iIDDocumentXML))]
    [Guid("947F2CFA-347B-47E0-8FF9-89166969E181")]
    [ProgId("PrideRo.IDDocumentXML")]
    public class IDDocumentXML : iIDDocumentXML
    {
        private string iDConsulta;
        private DoctoXML xmlDoctoConsulta;
        internal DoctoXML[] xmlDoctoRelacionados;
        /// <summary>
        /// Count reported to clients for the related array, set separately from it.
        /// </summary>
        private int xmlDoctoRelacionadosLength;

        public IDDocumentXML() { }

        public string IDConsulta
        {
            get { return iDConsulta; }
            set { iDConsulta = value; }
        }

        public DoctoXML XmlDoctoConsulta
        {
            get { return xmlDoctoConsulta; }
            set { xmlDoctoConsulta = value; }
        }

        public int XmlDoctoRelacionadosLength
        {
            get { return xmlDoctoRelacionadosLength; }
            set { xmlDoctoRelacionadosLength = value; }
        }
    }//end IDDocumentXML

    /// <summary>
    /// One document record: identifiers, the XML text in XMLDocto, issuer and receiver RFCs, three
    /// dates, a type code and a total, all stored as given.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iDoctoXML))]
    [Guid("323C9137-BE6E-4268-A7AF-D86C2070A966")]
    [ProgId("PrideRo.DoctoXML")]
    public class DoctoXML : iDoctoXML
    {
        private string iD;
        private string uUID;
        private string xMLDocto;
        private string rFCEmisor;
        private string rFCReceptor;
        private DateTime fechaDocto;
        private string codigoTipoDocto;
        private DateTime fechaCreacion;
        private DateTime fechaModificacion;
        private double total;

        public DoctoXML() { } 

        public string ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public string UUID
        {
            get { return uUID; }
            set { uUID = value; }
        }

        public string XMLDocto
        {
            get { return xMLDocto; }
            set { xMLDocto = value; }
        }

        public string RFCEmisor
        {
            get { return rFCEmisor; }
            set { rFCEmisor = value; }
        }

        public string RFCReceptor
        {
            get { return rFCReceptor; }
            set { rFCReceptor = value; }
        }

        public DateTime FechaDocto
        {
            get { return fechaDocto; }
            set { fechaDocto = value; }
        }

        public string CodigoTipoDocto
        {
            get { return codigoTipoDocto; }
            set { codigoTipoDocto = value; }
        }

        public DateTime FechaCreacion
        {
            get { return fechaCreacion; }
            set { fechaCreacion = value; }
        }

        public DateTime FechaModificacion
        {
            get { return fechaModificacion; }
            set { fechaModificacion = value; }
        }

        public double Total
        {
            get { return total; }
            set { total = value; }
        }
    }//end DoctoXML
}
