/*
 * IDispatch COM entry that pairs a query identifier with its DoctoXML and a count of related
 * documents.
 */
using System;
using System.Runtime.InteropServices;


namespace PrideRo.DocumentXMLDomain
{
    [Guid("2264FA35-B5F7-4C9C-A18B-F8B3FA3E5C64")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iIDDocumentXML
    {
        [DispId (509)]
        String IDConsulta { get; set; }

        [DispId (510)]
        DoctoXML XmlDoctoConsulta { get; set; }

        /// <summary>
        /// Only the count is stored here; the related documents come from the result's two-index
        /// getter.
        /// </summary>
        [DispId (511)]
        int XmlDoctoRelacionadosLength { get; set; }
    }
}
