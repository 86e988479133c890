/*
 * IDispatch COM contract for an XML document query: identifiers and related type codes come in
 * through setters, next to a document type, a query mode and a relation mode. Unlike its sibling
 * interfaces, it is also marked ComVisible.
 */
using System;
using System.Runtime.InteropServices;


namespace PrideRo.DocumentXMLDomain
{
    [Guid("E81BC143-282E-40D6-B319-4FF355506D26")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface iParametersConsultaXML
    {
        /// <summary>
        /// Identifiers arrive as a SAFEARRAY of BSTRs and are input only.
        /// </summary>
        [DispId (501)]
        void setListaUUIDs([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR), In]String[] uuids);

        [DispId (502)]
        String TipoDocumento { get; set; }

        [DispId (503)]
        TipoConsulta TipoConsulta { get; set; }

        [DispId (504)]
        TipoConsultaPorRelacion TipoConsultaPorRelacion { get; set; }

        /// <summary>
        /// Uses the same input-only SAFEARRAY of BSTR marshaling as setListaUUIDs.
        /// </summary>
        [DispId (505)]
        void setCodigoTipoDoctoRelacionado([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR), In] String[] codigoTipo);
    }
}
