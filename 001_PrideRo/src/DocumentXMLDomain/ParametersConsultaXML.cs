/*
 * Holds the request for an XML document query: the UUIDs to fetch, a document type, related
 * document type codes and two query-mode selectors. The two string lists come from COM as
 * SAFEARRAYs of BSTR through set methods and are stored as given in internal fields, so only code
 * in the assembly reads them back.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.DocumentXMLDomain
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iParametersConsultaXML))]
    [Guid("E6300DF7-471B-4C18-8C3A-7B3EC8C3A1FC")]
    [ProgId("PrideRo.ParametersConsultaXML")]
    public class ParametersConsultaXML : iParametersConsultaXML
    {
        internal string[] listaUUIDs;
        private string tipoDocumento;
        /// <summary>
        /// Stays null until setCodigoTipoDoctoRelacionado is called.
        /// </summary>
        internal string[] codigoTipoDoctoRelacionado = null;
        private TipoConsultaPorRelacion tipoConsultaPorRelacion;
        private TipoConsulta tipoConsulta;

        public ParametersConsultaXML()
        { }

        public void setListaUUIDs([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]string[] uuids) { listaUUIDs = uuids; }

        public string TipoDocumento
        {
            get { return tipoDocumento; }
            set { tipoDocumento = value; }
        }

        public void setCodigoTipoDoctoRelacionado([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]string[] codigoTipo) { codigoTipoDoctoRelacionado = codigoTipo; }

        public TipoConsultaPorRelacion TipoConsultaPorRelacion
        {
            get { return tipoConsultaPorRelacion; }
            set { tipoConsultaPorRelacion = value; }
        }

        public TipoConsulta TipoConsulta
        {
            get { return tipoConsulta; }
            set { tipoConsulta = value; }
        }
    }
}
